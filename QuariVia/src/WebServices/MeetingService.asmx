<%@ WebService Language="C#" Class="QuariVia.WebServices.MeetingService" %>
