<%@ Application Inherits="ASP.global_asax" ClassName="MvcApplication" Language="C#" %>
