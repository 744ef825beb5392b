<%@ WebHandler Language="C#" Class="RegisterCaptcha" %>
