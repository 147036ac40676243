/*
 * Static forwarding layer for column and menu records: each method passes its arguments unchanged
 * to the DalColumnClass method of the same name and returns that result, with no checks, caching
 * or state kept between calls.
 */
using System.Collections.Generic;
using DAL;
using System.Data;
using System.Data.SqlClient;

namespace BLL
{
    public class BLLColumnClass
    {
        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="upost"></param>
        /// <param name="parentid"></param>
        /// <returns></returns>
        public static DataTable GetList(string upost, string parentid)
        {
            // upost and parentid reach DalColumnClass.GetList as raw strings, so any parsing or
            // filtering by them happens there.
            return DalColumnClass.GetList(upost, parentid);
        }
        /// <summary>
        /// 获取所有目录
        /// </summary>
        /// <returns></returns>
        public static DataTable GetListAll()
        {
            return DalColumnClass.GetListAll();
        }
        /// <summary>
        /// 获取一级菜单
        /// </summary>
        /// <returns></returns>
        public static DataTable GetListParentmenu()
        {
            return DalColumnClass.GetListParentmenu();
        }
        public static int AddMenu(string menuname, string parentid, string menudz, string iconurl,int morder)
        {
            // morder is the only typed argument; the other menu fields go through as strings,
            // without trimming or validation.
            return DalColumnClass.AddMenu(menuname, parentid, menudz, iconurl,morder);
        }
        /// <summary>
        /// 修改栏目
        /// </summary>
        /// <param name="col"></param>
        /// <returns></returns>
        public static bool ModifyColumn(Model.T_Column col)
        {
            return DalColumnClass.ModifyColumn(col);
        }
        /// <summary>
        /// 获取栏目列表
        /// </summary>
        /// <returns></returns>
        public static List<Model.T_Column> GetDataList()
        {
            return DalColumnClass.GetDataList();
        }
        /// <summary>
        /// 删除栏目
        /// </summary>
        /// <param name="cloumnid"></param>
        /// <returns></returns>
        public static bool DelColumnById(string cloumnid)
        {
            // This method does not call SelectColumnById itself, so any check on the column before
            // removal is left to the caller.
            return DalColumnClass.DelColumnById(cloumnid);
        }
        /// <summary>
        /// 获取栏目
        /// </summary>
        /// <param name="cloumnid"></param>
        /// <returns></returns>
        public static Model.T_Column GetColumnByID(string cloumnid)
        {
            return DalColumnClass.GetColumnByID(cloumnid);
        }
        /// <summary>
        /// 判断栏目下是否存在子栏目
        /// </summary>
        /// <param name="cloumnid"></param>
        /// <returns></returns>
        public static bool SelectColumnById(string cloumnid)
        {
            // The data layer's bool is returned as is and is not combined with any other lookup.
            return DalColumnClass.SelectColumnById(cloumnid);
        }
    }
}
