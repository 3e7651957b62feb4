<%@ Page Inherits="System.Web.Mvc.ViewPage" %>
<h2>About</h2>
