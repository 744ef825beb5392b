<%@ WebHandler Language="C#" Class="fileupload" %>
