<%@ WebService Language="C#" Class="QuariVia.WebServices.StatisticsService" %>
