<%@ Application Inherits="LoggingDemo.MvcApplication" Language="C#" %>
