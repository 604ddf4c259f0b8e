<%@ WebService Language="C#" Class="QuariVia.WebServices.ConfigurationService" %>
