<%@ WebService Language="C#" Class="CertificateServiceStandIn.CertificateService" %>
