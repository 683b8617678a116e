<%@ Application Codebehind="Global.asax.cs" Inherits="ClickInFinal.MvcApplication" Language="C#" %>
