<%@ Application Codebehind="Global.asax.cs" Inherits="PelvaVel.MvcApp.MvcApplication" Language="C#" %>
