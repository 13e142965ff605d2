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

        public bool AddProductTree(ProductTreeModel Tree)
        {
            try
            {

                var stokOlustur = StockTransfer(Tree.Stock);

                if (stokOlustur.Item1)
                {
                    StockLogOlustur(Tree.Stock, stokOlustur.Item2);
                    LogWrite(db);
                    int idx = 0, stkidx = 0;



                    dt = (DataTable)db.QuerySelect("select * from where and =" + db.Companyid.ToString() + " and =" + Tree.Stock.ProductId.ToString());

                    if (NoDataCheck(db, dt))
                    {
                        for (int a = 0; a < dt.Rows.Count; a++)
                        {
                            SetParameter(db, ">" + dt.Rows[a]["idoutItemTypes"]?.ToString(), null);
                        }
                    }

                    #region AraStok

                    itemTypesC = (DataTable)db.QuerySelect("select * from  where  =0 and =0");

                    itemTreeC = (DataTable)db.QuerySelect("select * from  where   =0");
                    itemTreeItemC = (DataTable)db.QuerySelect("select * from  where ");

                    DataRow innerItemType = itemTypesC.NewRow();
                    innerItemType["idDB"] = db.Companyid;
                    innerItemType["idoutItemTypesDB"] = Tree.Stock.ProductId;
                    innerItemType["Active"] = 1;
                    innerItemType["code"] = Tree.productCode;
                    innerItemType["name"] = Tree.productCodeName;

                    db.QueryInsert(innerItemType, "idoutItemTypesDB");

                    itemTypesC.Rows.Add(innerItemType);

                    foreach (ProductTreeItem item in Tree.treeItemList)
                    {
                        var stokOlustur1 = StockTransfer(item.Stock);

                        if (!stokOlustur1.Item1)
                        {
                            return false;
                        }

                        StockLogOlustur(item.Stock, stokOlustur1.Item2);

                        DataRow itemTreeCInner = itemTreeC.NewRow();

                        itemTreeCInner["idDB"] = db.Companyid;
                        itemTreeCInner["idoutItemTypesDB"] = item.Stock.ProductId;
                        itemTreeCInner["description"] = item.explanation;
                        itemTreeCInner["code"] = item.productCode;
                        itemTreeCInner["orderNo"] = stkidx;
                        itemTreeCInner["idoutItemDB"] = idx;
                        itemTreeCInner["Active"] = item.active;
                        itemTreeCInner["barcode"] = item.barcode;

                        db.QueryInsert(itemTreeCInner, "idoutItemDBItems");

                        itemTreeC.Rows.Add(itemTreeCInner);
                        #endregion

                        stkidx = idx;
                        idx++;
                    }

                    UnBeBaseTable(itemTypesC);
                    UnBeBaseTable(itemTreeC);

                    int treeId = 0;

                    dt = (DataTable)db.QuerySelect("select * from   where   " + db.Companyid.ToString() + " and =" + Tree.productCode + " and    ");

                    ArrayList arrParameters = new ArrayList();

                    if (NoDataCheck(db, dt))
                    {

                        itemTypesC.Rows[0].BeginEdit();
                        itemTypesC.Rows[0]["idoutItemTypes"] = ProductIdTransfer(db, dt.Rows[0]["idoutItemTypes"].ToString());
                        itemTypesC.Rows[0].EndEdit();
                        arrParameters = (ArrayList)QueryDisplayConvert(db, itemTypesC, "idoutItemTypesDB", 0);
                        PostManSendData(db, arrParameters, "idoutItemTypesDB");
                        SetParameterNoDataRow(db, "idoutItemTypesDB", arrParameters, "select * from  where  =" + db.Companyid.ToString() + " and =" + Tree.productCode + " and    ");
                        treeId = ProductIdTransfer(db, dt.Rows[0]["idoutItemTypes"].ToString());
                    }
                    else
                    {
                        treeId = ControlUpdateInsert(db, "idoutItemTypesDB", "idoutItemTypes", "");

                        treeId++;

                        itemTypesC.Rows[0].BeginEdit();
                        itemTypesC.Rows[0]["idoutItemTypes"] = treeId;
                        itemTypesC.Rows[0].EndEdit();
                        arrParameters = (ArrayList)QueryDisplayConvert(db, itemTypesC, "idoutItemTypesDB", 0);
                        PostManSendData(db, arrParameters, "idoutItemTypesDB");
                        SetParameterDataRow(db, "idoutItemTypesDB", arrParameters);
                    }

                    dt = (DataTable)db.QuerySelect("select * from" + db.Companyid.ToString() + " and    =" + treeId.ToString());

                    SlideTxtClear(arrParameters);

                    if (NoDataCheck(db, dt))
                    {
                        SetParameter(db, "select * from" + db.Companyid.ToString() + " and    =" + treeId.ToString(), null);
                    }

                    for (int i = 0; i < itemTreeC.Rows.Count; i++)
                    {
                        SlideTxtClear(arrParameters);
                        itemTreeC.Rows[i].BeginEdit();
                        itemTreeC.Rows[i]["idoutItemTypes"] = treeId;
                        itemTreeC.Rows[i].EndEdit();
                        arrParameters = (ArrayList)QueryDisplayConvert(db, itemTreeC, "idoutItemDBItems", i);

                        PostManSendData(db, arrParameters, "idoutItemDBItems");
                        SetParameterDataRow(db, "idoutItemDBItems", arrParameters);
                    }

                    itemTypesC.Dispose();
                    itemTreeC.Dispose();
                    dt.Dispose();

                    Commit(db);

                    return true;
                }


                return false;
            }
            catch (Exception error)
            {
                warningWrite(error.ToString());
                XmlToNodesDynamic(db, "<><></></></></>" + Tree.Stock.ProductCode, error);
                Rollback(db);
                throw;
            }
        }

        #endregion
    }
}
