<%@ Page Inherits="System.Web.Mvc.ViewPage" %>
<h2><%: ViewData["Message"] %></h2>
