/*
 * Passes YCGN data loads and executions straight through to its own YCGNDal instance, adding no
 * checks or logic of its own.
 */
using EVMETOR.albeLix.Tools.Dal;
using EVMETOR.albeLix.Tools.Model;
using System.Collections.Generic;

namespace EVMETOR.albeLix.Tools.BLL
{
    public class YCGNBLL
    {
        YCGNDal _dal = new YCGNDal();

        public List<YCGNModel> LoadData(string type)
        {
            return _dal.LoadData(type);
        }

        public bool ExecFunc(List<YCGNModel> list)
        {
           return _dal.ExecFunc(list);
        }

        /// <summary>
        /// Overload for plain strings; the compiler picks between the two ExecFunc overloads by the
        /// list's element type.
        /// </summary>
        public bool ExecFunc(List<string> list)
        {
            return _dal.ExecFunc(list);
        }
    }
}
