<%@ WebHandler Language="C#" Class="WorkingHandler" %>
