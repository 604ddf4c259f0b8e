/*
 * Tracks IP addresses in the Route table with a Flag state. AddRoute inserts an IP with Flag 0 and
 * the current time, and GetNoWriteIPs returns the rows with Flag 0. SetDoRouteFlag moves a row to
 * Flag 1 and SetNotDoRouteFlag moves it to 2, so the row drops out of that list. DeleteHistoryData
 * removes rows added more than an hour ago.
 */
using System;
using System.Collections.Generic;
using Model;
using DAL;

namespace BLL
{
	 public class RouteBLL
	{
		private RouteDAL dal;
		public RouteBLL()
		{
			dal = new RouteDAL();
		}
		public void add(Route Route)
		{
			dal.add(Route);
		}
		public void update(Route Route)
		{
			dal.update(Route);
		}
		public void delete(int routeId)
		{
			dal.delete(routeId);
		}
		public Route GetById(string routeId)
		{
			return dal.GetById(routeId);
		}
		public System.Collections.IList GetAll(string where, string orderBy)
		{
			return dal.GetAll(where, orderBy);
		}
        public System.Collections.IList GetNoWriteIPs()
        {
            return dal.GetAll("Flag = 0",null);
        }
        public void AddRoute(string ip)
        {
            Model.Route route = new Model.Route();
            route.Ip = ip;
            route.AddTime = System.DateTime.Now;
            route.Flag = 0;
            dal.add(route);
        }
        public void SetDoRouteFlag(int routeId)
        {
            Model.Route route = new Model.Route();
            // The row must exist; it is loaded and only Flag changes before the update.
            route = GetById(routeId.ToString());
            route.Flag = 1;
            dal.update(route);
        }
        public void SetNotDoRouteFlag(int routeId)
        {
            Model.Route route = new Model.Route();
            route = GetById(routeId.ToString());
            route.Flag = 2;
            dal.update(route);
        }
        public void DeleteHistoryData()
        {
            dal.ExecuteSQL("delete from Route where AddTime < '" + System.DateTime.Now.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss") + "'");
        }
	}
}
