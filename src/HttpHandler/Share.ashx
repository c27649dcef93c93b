<%@ WebHandler Language="C#" CodeBehind="Share.ashx.cs" Class="ElneRio.HttpHandler.Share" %>
