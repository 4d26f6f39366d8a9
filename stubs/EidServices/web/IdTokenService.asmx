<%@ WebService Language="C#" Class="EidServicesStandIn.IdTokenService" %>
