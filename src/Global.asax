<%@ Application Codebehind="Global.asax.cs" Inherits="ElneRio.Global" Language="C#" %>
