<%@ Application Inherits="BRARENEX.Web.global_asax" Language="C#" %>
