<%@ WebHandler Language="C#" Class="MyConstructionSiteSaveHandler" %>
