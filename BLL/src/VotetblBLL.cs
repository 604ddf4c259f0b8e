/*
 * Reads and changes votes in Votetbl, where Pub holds the vote's state. GetVoteList hides votes
 * with Pub 2, and ExecuteSQLForStopVoting sets Pub to 1. CheckIfVoteStop then reports such a vote
 * as false. DeleteVoteByMeetingId removes a meeting's votes and then clears related rows in other
 * tables.
 */
using System;
using System.Collections.Generic;
using Model;
using DAL;

namespace BLL
{
	public class VotetblBLL
	{
		private VotetblDAL dal;
		public VotetblBLL()
		{
			dal = new VotetblDAL();
		}
		private static string EscapeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
		public void add(Votetbl Votetbl)
		{
			dal.add(Votetbl);
		}
		public void update(Votetbl Votetbl)
		{
			dal.update(Votetbl);
		}
		public void delete(int voteId)
		{
			dal.delete(voteId);
		}
		public Votetbl GetById(string voteId)
		{
			return dal.GetById(voteId);
		}
		public System.Collections.IList GetAll(string where, string orderBy)
		{
			return dal.GetAll(where, orderBy);
		}
		public System.Collections.IList GetVoteList(string meetingId)
		{
			return GetAll("pub <> 2 and meetingid = '" + EscapeSql(meetingId) + "'", "Order By voteID desc");
		}
		public Votetbl GetTop(string where, string orderBy)
		{
			return dal.GetTop(where, orderBy);
		}
		public bool CheckIfVoteStop(string voteId)
		{
			// Returns true only for an existing vote whose Pub is not 1; a missing vote gives
			// false.
			Model.Votetbl votetbl = dal.GetById(voteId);
			if(votetbl != null)
			{
				if (votetbl.Pub != 1)
				{
					//未结束
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}
		public bool CheckIfSign(string voteId)
		{
			Model.Votetbl votetbl = dal.GetById(voteId);
			if(votetbl != null)
			{
				if (votetbl.Sign == 1)
				{
					//记名投票
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}
		public void ExecuteSQLForStopVoting(int voteId)
		{
			dal.ExecuteSQL("update votetbl set pub = 1 where voteID = " + voteId);
		}
		public string GetItemID(int voteId)
		{
			string tempValue;
			// Looks up the itemID of this vote's result item named '弃权'. When the query yields
			// "0", "1" is returned instead.
			tempValue = dal.ExecuteAggregateFunction("select a.itemID from ResultTbl a INNER JOIN Votetbl b ON a.voteId = b.voteID where (a.voteId = " + voteId + ") and (a.ItemName = '弃权')");
			if (tempValue != "0")
			{
				return tempValue;
			}
			else
			{
				return "1";
			}
		}
		public void DeleteVoteByMeetingId(int meetingId)
		{
			// Order matters, because each cleanup removes rows whose parent the earlier step
			// deleted: ResultTbl after Votetbl, IP (matched against voteID cast to text) after
			// Votetbl, and VoteItemtbl after ResultTbl. These sweeps cover all such rows, not just
			// this meeting's. The meeting's SysTbl row goes last.
			dal.ExecuteSQL("delete from Votetbl where meetingID = '" + meetingId.ToString() + "' ");
			dal.ExecuteSQL("delete from ResultTbl where voteId not in (select voteID from Votetbl)");
			dal.ExecuteSQL("delete from IP where meetingid not in (select cast(voteID as char(50)) from Votetbl)");
			dal.ExecuteSQL("delete from VoteItemtbl where itemid not in (select itemID from ResultTbl)");
			dal.ExecuteSQL("delete from SysTbl where ID = " + meetingId + " ");
		}
	}
}
