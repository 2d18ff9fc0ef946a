<%@ Application Inherits="WebApplication1.MvcApplication" Language="C#" %>
