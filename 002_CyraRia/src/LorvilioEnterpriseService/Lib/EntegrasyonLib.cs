/*
 * Builds a product tree from a ProductTreeModel inside one database unit of work on the shared
 * Dbase connection. The root stock and every child stock go through StockTransfer and are logged,
 * then the root and its children are staged in in-memory DataTables and inserted. After that the
 * root either reuses an existing record or gets a new id, and each staged child row is stamped
 * with that id and sent on. The work is committed once at the end, and any exception rolls it
 * back.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using CyraRia.WinSvc;
using CyraRia.WinSvc.Model;

namespace CyraRia.WinSvc
{
    public partial class EntegrasyonLib
    {

        #region Core

        /// <summary>
        /// Returns true only when the root and every child stock transfer succeed and the tree is
        /// committed. Returns false if a transfer fails, and rethrows on any exception.
        /// </summary>
        public bool AddProductTree(ProductTreeModel Tree)
        {
            try
            {

                // Item1 of the returned tuple is the success flag and Item2 is passed on to the
                // stock log. A failed root transfer skips all tree work and falls through to
                // return false.
                var stokOlustur = StockTransfer(Tree.Stock);

                if (stokOlustur.Item1)
                {
                    StockLogOlustur(Tree.Stock, stokOlustur.Item2);
                    LogWrite(Dbase);
                    // idx numbers the children from zero, and stkidx holds the previous child's
                    // idx for orderNo.
                    int idx = 0, stkidx = 0;



                    dt = (DataTable)Dbase.QuerySelect("select * from where and =" + Dbase.Companyid.ToString() + " and =" + Tree.Stock.ProductId.ToString());

                    // Each row found by the lookup is handed to SetParameter before the tree is
                    // rebuilt.
                    if (NoDataCheck(Dbase, dt))
                    {
                        for (int a = 0; a < dt.Rows.Count; a++)
                        {
                            SetParameter(Dbase, ">" + dt.Rows[a]["idoutItemTypes"]?.ToString(), null);
                        }
                    }

                    #region AraStok

                    // These tables give empty schemas to stage new rows in memory before they are
                    // pushed through QueryDisplayConvert.
                    itemTypesC = (DataTable)Dbase.QuerySelect("select * from  where  =0 and =0");

                    itemTreeC = (DataTable)Dbase.QuerySelect("select * from  where   =0");
                    itemTreeItemC = (DataTable)Dbase.QuerySelect("select * from  where ");

                    DataRow innerItemType = itemTypesC.NewRow();
                    innerItemType["idDB"] = Dbase.Companyid;
                    innerItemType["idoutItemTypesDB"] = Tree.Stock.ProductId;
                    innerItemType["Active"] = 1;
                    innerItemType["code"] = Tree.productCode;
                    innerItemType["name"] = Tree.productCodeName;

                    Dbase.QueryInsert(innerItemType, "idoutItemTypesDB");

                    // The root row stays at index 0, which the later code reads with
                    // itemTypesC.Rows[0].
                    itemTypesC.Rows.Add(innerItemType);

                    foreach (ProductTreeItem item in Tree.treeItemList)
                    {
                        var stokOlustur1 = StockTransfer(item.Stock);

                        // A failed child transfer returns false at once, before Commit is reached.
                        if (!stokOlustur1.Item1)
                        {
                            return false;
                        }

                        StockLogOlustur(item.Stock, stokOlustur1.Item2);

                        DataRow itemTreeCInner = itemTreeC.NewRow();

                        itemTreeCInner["idDB"] = Dbase.Companyid;
                        itemTreeCInner["idoutItemTypesDB"] = item.Stock.ProductId;
                        itemTreeCInner["description"] = item.explanation;
                        itemTreeCInner["code"] = item.productCode;
                        // With three children, orderNo/idoutItemDB come out as 0/0, 0/1 and 1/2,
                        // because stkidx takes idx only after the row is built.
                        itemTreeCInner["orderNo"] = stkidx;
                        itemTreeCInner["idoutItemDB"] = idx;
                        itemTreeCInner["Active"] = item.active;
                        itemTreeCInner["barcode"] = item.barcode;

                        Dbase.QueryInsert(itemTreeCInner, "idoutItemDBItems");

                        itemTreeC.Rows.Add(itemTreeCInner);
                        #endregion

                        stkidx = idx;
                        idx++;
                    }

                    // The staged tables are passed to UnBeBaseTable before their rows are edited
                    // and converted below.
                    UnBeBaseTable(itemTypesC);
                    UnBeBaseTable(itemTreeC);

                    int treeId = 0;

                    dt = (DataTable)Dbase.QuerySelect("select * from   where   " + Dbase.Companyid.ToString() + " and =" + Tree.productCode + " and    ");

                    ArrayList arrParameters = new ArrayList();

                    // If a matching tree already exists, its id is reused through
                    // ProductIdTransfer. Otherwise the next id is derived below.
                    if (NoDataCheck(Dbase, dt))
                    {

                        itemTypesC.Rows[0].BeginEdit();
                        itemTypesC.Rows[0]["idoutItemTypes"] = ProductIdTransfer(Dbase, dt.Rows[0]["idoutItemTypes"].ToString());
                        itemTypesC.Rows[0].EndEdit();
                        arrParameters = (ArrayList)QueryDisplayConvert(Dbase, itemTypesC, "idoutItemTypesDB", 0);
                        PostManSendData(Dbase, arrParameters, "idoutItemTypesDB");
                        SetParameterNoDataRow(Dbase, "idoutItemTypesDB", arrParameters, "select * from  where  =" + Dbase.Companyid.ToString() + " and =" + Tree.productCode + " and    ");
                        treeId = ProductIdTransfer(Dbase, dt.Rows[0]["idoutItemTypes"].ToString());
                    }
                    else
                    {
                        // The value from ControlUpdateInsert is incremented to form the new tree
                        // id, so a result of 41 gives treeId 42.
                        treeId = ControlUpdateInsert(Dbase, "idoutItemTypesDB", "idoutItemTypes", "");

                        treeId++;

                        itemTypesC.Rows[0].BeginEdit();
                        itemTypesC.Rows[0]["idoutItemTypes"] = treeId;
                        itemTypesC.Rows[0].EndEdit();
                        arrParameters = (ArrayList)QueryDisplayConvert(Dbase, itemTypesC, "idoutItemTypesDB", 0);
                        PostManSendData(Dbase, arrParameters, "idoutItemTypesDB");
                        SetParameterDataRow(Dbase, "idoutItemTypesDB", arrParameters);
                    }

                    dt = (DataTable)Dbase.QuerySelect("select * from" + Dbase.Companyid.ToString() + " and    =" + treeId.ToString());

                    // The parameter list is cleared before it is reused for the child rows.
                    SlideTxtClear(arrParameters);

                    if (NoDataCheck(Dbase, dt))
                    {
                        SetParameter(Dbase, "select * from" + Dbase.Companyid.ToString() + " and    =" + treeId.ToString(), null);
                    }

                    // Every child row gets the resolved treeId before it is converted and sent, so
                    // the children point at the root chosen above.
                    for (int i = 0; i < itemTreeC.Rows.Count; i++)
                    {
                        SlideTxtClear(arrParameters);
                        itemTreeC.Rows[i].BeginEdit();
                        itemTreeC.Rows[i]["idoutItemTypes"] = treeId;
                        itemTreeC.Rows[i].EndEdit();
                        arrParameters = (ArrayList)QueryDisplayConvert(Dbase, itemTreeC, "idoutItemDBItems", i);

                        PostManSendData(Dbase, arrParameters, "idoutItemDBItems");
                        SetParameterDataRow(Dbase, "idoutItemDBItems", arrParameters);
                    }

                    itemTypesC.Dispose();
                    itemTreeC.Dispose();
                    dt.Dispose();

                    // Commit runs only after the root and all children are sent, so the tree is
                    // committed as a single unit.
                    Commit(Dbase);

                    return true;
                }


                // Reached only when the root stock transfer reports failure.
                return false;
            }
            catch (Exception error)
            {
                warningWrite(error.ToString());
                XmlToNodesDynamic(Dbase, "<><></></></></>" + Tree.Stock.ProductCode, error);
                // The exception is logged and recorded with the root product code, the work is
                // rolled back, and then the exception is rethrown to the caller.
                Rollback(Dbase);
                throw;
            }
        }

        #endregion
    }
}
