/*
 * Business layer over VoteItemtblDAL with pass-through CRUD and a lookup of all rows for one item
 * id.
 */
using System.Collections.Generic;
using System.Collections;
using Model;
using DAL;

namespace BLL
{
    public class VoteItemtblBLL
    {
        VoteItemtblDAL dal;

        public VoteItemtblBLL()
        {
            dal = new VoteItemtblDAL();
        }

        public void add(VoteItemtbl VoteItemtbl)
        {
            dal.add(VoteItemtbl);
        }

        public void update(VoteItemtbl VoteItemtbl)
        {
            dal.update(VoteItemtbl);
        }

        public void delete(int Id)
        {
            dal.delete(Id);
        }

        public VoteItemtbl GetById(string Id)
        {
            return dal.GetById(Id);
        }

        public IList GetAll(string where, string orderBy)
        {
            return dal.GetAll(where, orderBy);
        }

        public IList GetByItemId(string itemId)
        {
            // int.Parse throws on a non-numeric itemId, so only a number reaches the where text;
            // no order is given, so rows come in whatever order the DAL returns.
            return dal.GetAll("itemid = " + int.Parse(itemId) +" ", null);
        }
    } 
}
