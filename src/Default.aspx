<%@ Page Inherits="LoggingDemo._Default" %>
