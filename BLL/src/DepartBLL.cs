/*
 * Business layer over DepartDAL for a department tree, where each department has an integer
 * ParentID and a string DepthID. GetMaxDepthID finds the largest DepthID exactly three characters
 * longer than a given one, using three single-character LIKE wildcards. The root row is expected
 * to have ID 0 and DepthID "000"; GetRoot, GetByDepthId and CheckDepartRoot rely on this. Every
 * Check method returns true when no conflicting row exists, and string values pass through
 * EscapeSql before being quoted into SQL text.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Model;
using DAL;

namespace BLL
{
    public class DepartBLL
    {
        DepartDAL dal;

        public DepartBLL()
        {
            dal = new DepartDAL();
        }

        /// <summary>
        /// Doubles each single quote so a name such as it's is sent as it''s and stays a single
        /// literal.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public void add(Depart Depart)
        {
            dal.add(Depart);
        }

        public void update(Depart Depart)
        {
            dal.update(Depart);
        }

        public void delete(int departId)
        {
            dal.delete(departId);
        }

        public Depart GetById(string departId)
        {
            return dal.GetById(departId);
        }

        public Depart GetByDepthId(string depthId)
        {
            // An empty depthId is read as "000", the DepthID that CheckDepartRoot expects on the
            // root row.
            if (depthId == "")
                depthId = "000";

            return dal.GetTop("DepthID = '" + EscapeSql(depthId) + "'", "order by ID asc");
        }

        public Depart GetRoot()
        {
            return dal.GetById("0");
        }

        public IList GetAll(string where, string orderBy)
        {
            return dal.GetAll(where, orderBy);
        }

        public IList GetDepartmentList(string parentId, string departName)
        {
            string where = string.Empty;
            // Both "" and "-1" mean the top level, so they are listed as children of ID 0;
            // int.Parse then throws a FormatException on any other non-numeric text, so only a
            // number reaches the where clause.
            if (parentId == "" || parentId == "-1")
                parentId = "0";

            where = "ParentID = " + int.Parse(parentId.ToString());
            // The name filter is a substring match added only for a non-empty name; results come
            // newest ID first.
            if (departName != "" && departName != null)
            {
                where = where + " and Name like '%"+EscapeSql(departName)+"%'";
            }
          
            return dal.GetAll(where, "order by ID desc");
        }

        public void AddDepartment(string departmentName, string depthId, int parentId, string notes)
        {
            Depart depart = new Depart();

            depart.Name = departmentName;
            depart.Depthid = depthId;
            depart.Parentid = parentId;
            depart.Detail = notes;
            dal.add(depart);
        }

        public void UpdateDepartment(int departmentId, string departmentName, string notes)
        {
            Depart depart = new Depart();
            
            // Loading the stored row keeps DepthID and ParentID unchanged; only Name and Detail
            // are replaced.
            depart = dal.GetById(departmentId.ToString());
            depart.Name = departmentName;
            depart.Detail = notes;

            dal.update(depart);        
        }

        public void UpdateRootName(string rootName)
        {
            Depart depart = new Depart();

            // The root is the row with ID 0, as GetRoot reads it.
            depart = this.GetRoot();
            depart.Name = rootName;

            dal.update(depart);
        }

        public string GetMaxDepthID(string depthId)
        {
            // Each _ in LIKE matches exactly one character, so for depthId "000" the pattern
            // matches six-character DepthIDs that start with "000", and max returns the highest of
            // them as a string.
            return dal.ExecuteAggregateFunction("select max(DepthID) from Depart where DepthID like '" + EscapeSql(depthId) + "___'");
        }

        public string GetMaxDepthIDRoot()
        {
            // With no pattern, this is the largest DepthID in the whole table, at any depth.
            return dal.ExecuteAggregateFunction("select max(DepthID) from Depart");
        }

        /// <summary>
        /// 获取部门名称
        /// </summary>
        /// <param name="departId"></param>
        /// <returns></returns>
        public string GetDepartmentName(string departId)
        {
            return dal.GetById(departId).Name;
        }

        public string GetDepartmentNameByDepthId(string depthId)
        {
            // GetTop with ascending order picks the lowest-ID department that has this DepthID.
            string  departName= dal.GetTop("DepthID = '" + EscapeSql(depthId) + "'", "order by ID asc").Name;          
            return departName;
        }

        public bool CheckDepartNameForAdd(string departName, int parentId)
        {
            // True means no sibling under the same parent has exactly this name; the same name
            // under a different parent is allowed.
            int count = dal.GetAll("ParentID = " + parentId + " and Name = '" + EscapeSql(departName) + "'", null).Count;

            if (count == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool CheckDepartNameForUpdate(string departName, int parentId, int departId)
        {
            // This is the same sibling check as for add, but the department's own ID is skipped so
            // saving it under its current name passes.
            int count = dal.GetAll("ParentID = " + parentId + " and Name = '" + EscapeSql(departName) + "' and ID != "+departId+" ", null).Count;          

            if (count == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool CheckDepartRoot()
        {
            // True when no root row exists yet.
            int count = dal.GetAll("ID = 0 and DepthID = '000'", null).Count;

            if (count == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public bool CheckDepartmentIfCanDelete(int departId)
        {
            // A department counts as deletable only while no department names it as its ParentID.
            int count = dal.GetAll("ParentID = " + departId + " ",null).Count;

            if (count == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
 
    }
}
