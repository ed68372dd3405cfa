/*
 * Business-layer facade over the combination-formula data access object, where each formula row
 * links a combination item, a component item, a quantity and a branch number. Plain queries go
 * straight to one shared DAL instance. The save methods open a database transaction and walk a
 * caller's DataTable, writing one DAL call per non-blank item_no. They commit at the end, or roll
 * back and rethrow on failure. The branch value "ALL" is stored as its own row and, in several
 * methods, also triggers a loop over the branch list from BDBranchInfoBll so each branch gets its
 * own row.
 */
using System;
using System.Linq;
using System.Data;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.Common;

namespace EVMETOR.ISHOP4.BLL
{
	public class BDItemElementBll : ICommBll
	{
		/// <summary>
		/// Shared DAL instance. Each transactional method passes it a single transaction object, so
		/// its deletes, inserts and updates commit or roll back together.
		/// </summary>
		private EVMETOR.ISHOP4.DAL.BDItemElementDal _dal = new EVMETOR.ISHOP4.DAL.BDItemElementDal();
		#region ICommBll 成员

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		/// <param name="comb_item_no">组合单品编号(主键)</param>
		/// <param name="item_no">单品编号(主键)</param>
		/// <returns>true表示存在，false表示不存在</returns>
		public bool Exists(string comb_item_no, string item_no)
		{
			return _dal.Exists(comb_item_no, item_no);
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		/// <param name="objModel">实体Model</param>
		/// <returns>true表示存在，false表示不存在</returns>
		public bool Exists(ICommModel objModel)
		{
			return _dal.Exists(objModel);
		}

		/// <summary>
		/// 增加一条记录
		/// </summary>
		/// <param name="objModel">实体Model</param>
		/// <returns>0表示失败,1表示成功,-1出错</returns>
		public int Insert(ICommModel objModel)
		{
			return _dal.Insert(objModel);
		}

		/// <summary>
		/// 更新一条记录
		/// </summary>
		/// <param name="objModel">实体Model</param>
		/// <returns>0表示失败,1表示成功,-1出错</returns>
		public int Update(ICommModel objModel)
		{
			return _dal.Update(objModel);
		}

		/// <summary>
		/// 删除数据
		/// </summary>
		/// <param name="comb_item_no">组合单品编号(主键)</param>
		/// <param name="item_no">单品编号(主键)</param>
		/// <returns>0表示失败,1表示成功,-1出错</returns>
		public int Delete(string comb_item_no, string item_no)
		{
			return _dal.Delete(comb_item_no, item_no);
		}

		/// <summary>
		/// 删除数据
		/// </summary>
		/// <param name="objModel">实体Model</param>
		/// <returns>0表示失败,1表示成功,-1出错</returns>
		public int Delete(ICommModel objModel)
		{
			return _dal.Delete(objModel);
		}

		/// <summary>
		/// 查询数据
		/// </summary>
		/// <returns>数据集DataTable</returns>
		public DataTable Select()
		{
			return _dal.Select();
		}

		/// <summary>
		/// 加载组合商品配方表
		/// </summary>
		public PagingBase SelectQurey(string itemNo, PagingBase pageModel)
		{
			return _dal.SelectQurey(itemNo, pageModel);
		}
        public PagingBase SelectQurey(string itemNo,string branchNo, PagingBase pageModel)
        {
            return _dal.SelectQurey(itemNo,branchNo,pageModel);
        }
        public DataTable SelectOrderMessage(string itemNo)
        {
            return _dal.SelectOrderMessage(itemNo);
        }

        public DataTable SelectBranchMessage(string comb_item_no, string branch_no)
        {
            return _dal.SelectBranchMessage(comb_item_no, branch_no);
        }

		/// <summary>
		/// 验证商品是否已加入组合
		/// </summary>
		public string itemCombExists(string itemNo)
		{
			return _dal.itemCombExists(itemNo);
		}

		/// <summary>
		/// 判断组合是否下传
		/// </summary>
		public bool IsCombSta4Item(string itemNo)
		{
			return _dal.IsCombSta4Item(itemNo);
		}

		/// <summary>
		/// 检查商品是否存在
		/// </summary>
		public bool itemNumExists(string itemNo)
		{
			// Only the string "0" from the DAL yields false; any other answer, including an empty
			// string, yields true.
			if (_dal.itemNumExists(itemNo) == "0")
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// 保存组合单品编号组合配方信息 (总部)
		/// </summary>
		/// <param name="combItemNo">组合单品编号</param>
		/// <param name="dt">组合信息</param>
		/// <returns>true:成功,false:失败</returns>
		public bool UpdateCombItemNo(string combItemNo, DataTable dt)
		{
			// Rebuilds a combination's formula from dt inside one transaction. It deletes the
			// combination's rows and then those of each listed branch. Each valid row is then
			// written once with branch "ALL" and once per listed branch.
			IDbTransaction tran = DAL.DBHelper.BeginSQLTrans();
			var r = 0;
			try
			{
				// 先全部冲掉该组合下所有商品
				_dal.DelCombItemNo(combItemNo, tran);

                BDBranchInfoBll bliBLL = new BDBranchInfoBll();
                // This one table drives both the per-branch delete above and the per-branch
                // CreateElement calls below, so both cover the same set of branches. Fetching it
                // inside the try means a failure here also rolls back the first delete.
                DataTable dtBliNo = bliBLL.SelectBranch("", "'0','2','3','8'");   //获取所有门店(含总部)不含不过账门店
                for (int i = 0; i < dtBliNo.Rows.Count; i++)    //清空门店专用的组合商品的原材料信息
                {
                    string branchNo = dtBliNo.Rows[i]["branch_no"].ToString();
                    _dal.DelCombItemNo(combItemNo, branchNo, tran);
                }

				// The model is reused across rows. branch_no is reset to "ALL" at the top of each
				// row because the inner branch loop leaves it holding the last branch number.
				var tmsp = new t_bd_item_element();
				//2001无配方时，dt行数为0，故需要增加行数是否大于0的判断条件
				if (((dt.Rows.Count > 0) && (dt.Rows != null)))
				{
                 	for (var i = 0; (i <= (dt.Rows.Count - 1)); i++)
                    {
						if ((dt.Rows[i]["item_no"].ToString().Trim() != ""))
						{
							tmsp.branch_no = "ALL";
							tmsp.comb_item_no = combItemNo.Trim();
							tmsp.item_no = dt.Rows[i]["item_no"].ToString().Trim();
							tmsp.item_qty = SIString.TryDec(dt.Rows[i]["item_qty"].ToString().Trim());
							// memo is always saved empty here, whatever dt contains.
							tmsp.memo = "";
							// Only the "ALL" inserts feed r. The CreateElement results are not
							// counted, so 2 valid rows and 4 branches give r from 2 inserts while
							// 8 CreateElement calls are made.
							r = (r + _dal.InsertCombItemNo(tmsp, tran));

                            for (int j = 0; j < dtBliNo.Rows.Count; j++)
                            {
                                tmsp.branch_no = dtBliNo.Rows[j]["branch_no"].ToString(); //每家门店都要产生配方数据
                                _dal.CreateElement(tmsp, tran);
                            }
						}
					}
				}
			}
			catch (Exception ex)
			{
				tran.Rollback();
				throw ex;
			}
			//添加必须提交事务
			tran.Commit();
			// The commit also runs when r is 0, so an empty dt still clears the branch formulas
			// but returns false.
			if ((r > 0))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// 修改门店配方用量
		/// </summary>
		public bool UpdateItemQty(string combItemNo, string branchNo, DataTable dt)
		{
			// Changes quantity and memo of formula rows through UpdateElement. When branchNo
			// equals "ALL" in any letter case, it does so for every branch from SelectBranch() and
			// then for the "ALL" rows; otherwise only for branchNo.
			IDbTransaction tran = DAL.DBHelper.BeginSQLTrans();
			var r = 0;
			try
			{
                DataTable dtBranch=new DataTable();
                //如果门店为所有门店时，修改所有门店包括总部的组合商品原材料信息
                if (branchNo.ToUpper() == "ALL")
               {
                   BDBranchInfoBll blBLL=new BDBranchInfoBll();
                   // Uses the overload without filter arguments, unlike the filtered list in
                   // UpdateCombItemNo.
                   dtBranch = blBLL.SelectBranch();
                   if (dtBranch !=null && dtBranch.Rows.Count > 0)
                   {
                       foreach (DataRow row in dtBranch.Rows)
                       {
                           var objModel = new t_bd_item_element();
                           if (((dt.Rows.Count > 0) && (dt.Rows != null)))
                           {
                               for (var i = 0; (i <= (dt.Rows.Count - 1)); i++)
                               {
                                   if ((dt.Rows[i]["item_no"].ToString().Trim() != ""))
                                   {
                                       objModel.branch_no = row["branch_no"].ToString();
                                       objModel.comb_item_no = combItemNo.Trim();
                                       objModel.item_no = dt.Rows[i]["item_no"].ToString().Trim();
                                       objModel.item_qty = SIString.TryDec(dt.Rows[i]["item_qty"].ToString().Trim());
                                       objModel.memo = dt.Rows[i]["memo"].ToString().Trim();
                                       objModel.relation_px = "";
                                       _dal.UpdateElement(objModel, "", tran);
                                       // r counts calls, not affected rows. With 3 branches and 2
                                       // valid rows this loop adds 6, and the "ALL" pass below
                                       // adds 2 more, giving r = 8.
                                       r++;
                                   }
                               }
                           }
                       }
                   
                   }
                   
                   //再修改门店编号为ALL的组合商品原材料信息
                   var tmsp = new t_bd_item_element();
                   //2001无配方时，dt行数为0，故需要增加行数是否大于0的判断条件
                   if (((dt.Rows.Count > 0) && (dt.Rows != null)))
                   {
                       for (var i = 0; (i <= (dt.Rows.Count - 1)); i++)
                       {
                           if ((dt.Rows[i]["item_no"].ToString().Trim() != ""))
                           {
                               tmsp.branch_no = branchNo;
                               tmsp.comb_item_no = combItemNo.Trim();
                               tmsp.item_no = dt.Rows[i]["item_no"].ToString().Trim();
                               tmsp.item_qty = SIString.TryDec(dt.Rows[i]["item_qty"].ToString().Trim());
                               tmsp.memo = dt.Rows[i]["memo"].ToString().Trim();
                               tmsp.relation_px = "";
                               _dal.UpdateElement(tmsp, branchNo, tran);
                               r++;
                           }
                       }
                   }

                  //门店不为所有门店，只修改某个门店的组合商品原材料信息
               }
               else
               {
                      // Single-branch path: one pass only, with branch_no set to branchNo on every
                      // update.
                      var tmsp = new t_bd_item_element();
                   //2001无配方时，dt行数为0，故需要增加行数是否大于0的判断条件
                   if (((dt.Rows.Count > 0) && (dt.Rows != null)))
                   {
                       for (var i = 0; (i <= (dt.Rows.Count - 1)); i++)
                       {
                           if ((dt.Rows[i]["item_no"].ToString().Trim() != ""))
                           {
                               tmsp.branch_no = branchNo;
                               tmsp.comb_item_no = combItemNo.Trim();
                               tmsp.item_no = dt.Rows[i]["item_no"].ToString().Trim();
                               tmsp.item_qty = SIString.TryDec(dt.Rows[i]["item_qty"].ToString().Trim());
                               tmsp.memo = dt.Rows[i]["memo"].ToString().Trim();
                               tmsp.relation_px = "";
                               _dal.UpdateElement(tmsp, branchNo, tran);
                               r++;
                           }
                       }
                   }
               }
			}
			catch (Exception ex)
			{
				tran.Rollback();
				throw ex;
			}
			//添加必须提交事务
			tran.Commit();
			// Because r counts attempts, true only means at least one non-blank item_no row was
			// sent; an empty dt commits nothing and returns false.
			if ((r > 0))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// 复制组合商品配方信息
		/// </summary>
		/// <param name="combItemNo">组合商品编号</param>
		/// <param name="branchNo">门店编号</param>
		/// <param name="dt">数据集</param>
		/// <returns>true：成功；false：失败</returns>
		public bool CopyElement(string combItemNo, string branchNo, string copyBranchNo, DataTable dt)
		{
			// For each non-blank item_no in dt, calls the DAL copy with copyBranchNo and a model
			// carrying branchNo, the combination and the item. Only those keys come from dt, not
			// quantities. r equals the number of such rows.
			IDbTransaction tran = DAL.DBHelper.BeginSQLTrans();
			var r = 0;
			try
			{
				var tmsp = new t_bd_item_element();
				//2001无配方时，dt行数为0，故需要增加行数是否大于0的判断条件
				if (((dt.Rows.Count > 0) && (dt.Rows != null)))
				{
					for (var i = 0; (i <= (dt.Rows.Count - 1)); i++)
					{
						if ((dt.Rows[i]["item_no"].ToString().Trim() != ""))
						{
							tmsp.branch_no = branchNo;
							tmsp.comb_item_no = combItemNo.Trim();
							tmsp.item_no = dt.Rows[i]["item_no"].ToString().Trim();
							_dal.CopyElement(copyBranchNo, tmsp, tran);
							r++;
						}
					}
				}
			}
			catch (Exception ex)
			{
				tran.Rollback();
				throw ex;
			}
			//添加必须提交事务
			tran.Commit();
			if ((r > 0))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// 重置门店配方信息
		/// </summary>
		/// <param name="combItemNo">组合商品编号</param>
		/// <param name="branchNo">门店编号</param>
		/// <param name="beginDate">开始日期</param>
		/// <param name="endDate">结束日期</param>
		/// <returns>true：成功；false：失败</returns>
		public bool RetsetElement(string combItemNo, string branchNo, string beginDate, string endDate)
		{
			// No transaction is opened here: tran stays null and is passed as null to every
			// RetElement call.
			IDbTransaction tran = null;
			var r = 0;
			try
			{

				//批量门店重置配方表
				if (branchNo.ToUpper() == "ALL")
				{
					var branchBll = new BDBranchInfoBll();
					var dtbranch = branchBll.SelectBranch();
					// A row with branch_no "ALL" and branch_name "所有门店" is appended, so the loop
					// also resets the "ALL" formula after all real branches.
					DataRow rowName = dtbranch.NewRow();
					if (rowName["branch_no"] != null)
						rowName["branch_no"] = "ALL";
					if (rowName["branch_name"] != null)
						rowName["branch_name"] = "所有门店";
					dtbranch.Rows.Add(rowName);
					//清空组合商品原材料，组合商品原材料只存在于门店
					if (dtbranch.Rows.Count > 0)
					{
						foreach (DataRow row in dtbranch.Rows)
						{
							// The branchNo parameter is overwritten on each pass; after the loop
							// it holds "ALL", the value of the appended last row.
							branchNo = row["branch_no"].ToString();
							// r becomes 1 if any call returns true, so results of false, true,
							// false still make the method return true.
							if (_dal.RetElement(combItemNo, branchNo, beginDate, endDate, tran))
								r = 1;
						}
					}
				}
				//清空组合商品原材料，组合商品原材料只存在于门店
				else if (_dal.RetElement(combItemNo, branchNo, beginDate, endDate, tran))
					r = 1;
			}
			catch (Exception ex)
			{
				r = 0;
				throw ex;
			}
			if ((r > 0))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// 根据单品编号找到该商品所属板块
		/// </summary>
		/// <param name="itemNO">组合编号</param>
		/// <returns>组合单品编号</returns>
		public string GetCombItemNo(string itemNO)
		{
			return _dal.GetCombItemNo(itemNO);
		}

		/// <summary>
		/// 判断套件组成商品是否为寄存
		/// </summary>
		/// <param name="itemNo">套件组成单品编号</param>
		/// <returns>string</returns>
		public string GetIsKBItemDetail(string itemNo)
		{
			return _dal.GetIsKBItemDetail(itemNo);
		}

		/// <summary>
		/// 判断供应商是否为门店自采
		/// </summary>
		/// <param name="supcustNo">供应商编号</param>
		/// <param name="branchNo">门店编号</param>
		public string GetCheckCustomIsBranch(string supcustNo, string branchNo)
		{
			return _dal.GetCheckCustomIsBranch(supcustNo, branchNo);
		}

		/// <summary>
        /// 验证商品是否组合商品
        ///  </summary>
        /// <param name="itemno">商品编号</param>
        /// <printure>
        /// 若组合商品关系表中有商品编号数据,则返回true,事件过程
        /// </printure>
		public bool IsCombineItem(string itemno)
		{
			return _dal.IsCombineItem(itemno);

		}

		/// <summary>
		/// 物理删除整个组合编码
		/// </summary>
		public bool DelAllCombItemNo(string combItemNo)
		{
			// Deletes every row of the combination in its own transaction. True only when the DAL
			// reports a positive count; a result of 0 is still committed but returns false.
			IDbTransaction en_tran = EVMETOR.ISHOP4.DAL.DBHelper.BeginSQLTrans();
			int r = 0;
			try
			{
				r = _dal.DelAllCombItemNo(combItemNo, en_tran);
			}
			catch (Exception ex)
			{
				en_tran.Rollback();
				throw ex;
			}
			//添加必须提交事务
			en_tran.Commit();
			if (r > 0)
			{
				return true;
			}
			return false;
		}

		#endregion

		/// <summary>
		/// 根据商品编号，返回所有组合商品原材料
		/// </summary>
		/// <param name="combItemNo">组合单品编号</param>
		public System.Data.DataTable GetAllItemNosByCombItemNo(string combItemNo)
		{
			return _dal.GetAllItemNosByCombItemNo(combItemNo);
		}
	}
}
