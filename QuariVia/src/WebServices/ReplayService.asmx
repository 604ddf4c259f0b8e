<%@ WebService Language="C#" Class="QuariVia.WebServices.ReplayService" %>
