<%@ WebHandler Language="C#" Class="EidServicesStandIn.Authorize" %>
