<%@ WebHandler Language="C#" CodeBehind="Connect.ashx.cs" Class="ElneRio.HttpHandler.Connect" %>
