/*
 * Runs SQL against two SQLite files in the App_Data folder under the application's startup path: a
 * catalog database of named, ordered statements and a business database that those statements and
 * ad-hoc SQL run against. WData runs one raw query and WUpdate runs a batch of raw statements.
 * execQuery, execQueryCount and execQuerySplitPages look up catalog rows with SQLGetData, bind
 * values from an input XML document in exeSQL inside one transaction, and turn the results into an
 * XML reply string through DS2XML. Database errors are caught and reported in return values: a
 * table named "false" or "error", or a DataSet whose extended property "iss" is "false" with text
 * in "errInfo". Each call opens and closes its own connection, and only WUpdate serializes
 * callers.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.Xml;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;


namespace countdown
{
    public class DBHelper
    {
         /// <summary>
         /// Connection string for the catalog database that SQLGetData reads the stored statements
         /// from.
         /// </summary>
         static string Sdatasource = "Data Source=" + Application.StartupPath + "\\App_Data\\system.db";
        /// <summary>
        /// Connection string for the business database used by WData, WUpdate and exeSQL.
        /// </summary>
        static string Bdatasource = "Data Source=" + Application.StartupPath + "\\App_Data\\bussiness.db";
        /// <summary>
        /// Only WUpdate takes this lock, so concurrent WUpdate calls run one after another, while
        /// the other methods run unsynchronized.
        /// </summary>
        private static object thisLock = new object();

        public DBHelper()
        {

        }

        /// <summary>
        /// Returns the rows of one query run against the business database. On an exception it
        /// returns a one-row table named "false" holding Error (the message) and ErrorSql (the
        /// query text), so callers must test TableName rather than catch anything.
        /// </summary>
        public static DataTable WData(string QueryString)
        {
            SQLiteDataAdapter adapter = null;
            SQLiteCommand command = null;
            SQLiteConnection SQLiteconnection = null;
            try
            {
                adapter = new SQLiteDataAdapter();
                command = new SQLiteCommand();
                SQLiteconnection = new SQLiteConnection();
                SQLiteconnection.ConnectionString = Bdatasource;
                command.CommandText = QueryString;
                command.Connection = SQLiteconnection;
                adapter.SelectCommand = command;
                DataTable dt = new DataTable();
                // The connection is never opened here; Fill opens a closed connection itself and
                // closes it again when done.
                adapter.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                DataTable err = new DataTable();
                err.TableName = "false";
                err.Columns.Add("Error");
                err.Columns.Add("ErrorSql");
                DataRow dr = err.NewRow();
                dr["Error"] = ex.Message.ToString();
                dr["ErrorSql"] = QueryString;
                err.Rows.Add(dr);
                return err;
            }
            finally
            {
                if (SQLiteconnection != null)
                {
                    SQLiteconnection.Close();
                }
                if (command != null)
                {
                    command.Connection.Dispose();
                    command.Dispose();
                }
                if (adapter != null)
                {
                    adapter.Dispose();
                }
            }
        }

        /// <summary>
        /// Runs statements in array order inside one transaction on the business database.
        /// Non-select statements execute at once, and a select only becomes the adapter's select
        /// command. Because that command object is reused, its text after the loop is the last
        /// statement's, so rows come back only when the last statement is a select, e.g. {"update t
        /// set a=1", "select * from t"} returns t's rows in a table named "ok". Otherwise the "ok"
        /// table is empty.
        /// </summary>
        public static DataTable WUpdate(string[] updateString)
        {
            lock (thisLock)
            {
                SQLiteDataAdapter adapter = null;
                SQLiteCommand command = null;
                SQLiteConnection SQLiteconnection = null;

                SQLiteTransaction transaction = null;
                string lsql = null;
                try
                {
                    adapter = new SQLiteDataAdapter();
                    command = new SQLiteCommand();
                    SQLiteconnection = new SQLiteConnection();
                    SQLiteconnection.ConnectionString = Bdatasource;
                    

                    // A transaction can only begin on an open connection, so the connection is
                    // opened explicitly here rather than left to Fill.
                    SQLiteconnection.Open();


                    transaction = SQLiteconnection.BeginTransaction();
                    command.Transaction = transaction;


                    for (int i = 0; i < updateString.Length; i++)
                    {
                        lsql = updateString[i];
                        command.CommandText = lsql;
                        command.Connection = SQLiteconnection;
                        // The check is case-insensitive on the first six characters after leading
                        // whitespace. A statement shorter than that makes Substring throw, which
                        // rolls the whole batch back through the catch block.
                        if (lsql.TrimStart().Substring(0, 6).ToLower() == "select")
                        {
                            adapter.SelectCommand = command;
                        }
                        if (lsql.TrimStart().Substring(0, 6).ToLower() != "select")
                        {
                            command.ExecuteNonQuery(); //执行替换命令
                        }
                    }
                    transaction.Commit();
                    DataTable dt = new DataTable();
                    dt.TableName = "ok";
                    // At this point lsql holds the last statement of the array.
                    if (lsql.TrimStart().Substring(0, 6).ToLower() == "select")
                    {
                        adapter.Fill(dt);
                    }

                    return dt;
                }
                catch (Exception ex1)
                {
                    // Rolls back only when a transaction was begun and is still attached to a
                    // connection.
                    if (transaction != null && transaction.Connection != null)
                    {
                        transaction.Rollback();
                    }
                    DataTable err = new DataTable();
                    // The error table is named "error", not "false" as in WData and SQLGetData.
                    // UPDATE holds the full exception text and ERRORSQL holds the statement that
                    // was running when it failed.
                    err.TableName = "error";
                    err.Columns.Add("UPDATE");
                    err.Columns.Add("ERRORSQL");
                    DataRow dr = err.NewRow();
                    dr["UPDATE"] = ex1.ToString();
                    dr["ERRORSQL"] = lsql;
                    err.Rows.Add(dr);
                    return err;
                }
                finally
                {
                    if (SQLiteconnection != null)
                    {
                        SQLiteconnection.Close();
                    }
                    if (transaction != null)
                    {
                        transaction.Dispose();
                    }
                    if (command != null)
                    {
                        if (command.Connection != null)
                        {
                            command.Connection.Dispose();
                        }
                        command.Dispose();
                    }
                    if (adapter != null)
                    {
                        adapter.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// Reads the active catalog statements for one transaction name, ordered by SQL_ORDER, with
        /// the five columns exeSQL reads. The name is bound to the positional ? parameter instead
        /// of being concatenated in. An unknown name yields an empty table, and a failure yields a
        /// "false" table whose ErrorSql is the name; exeSQL and the paging and count methods treat
        /// both the same way.
        /// </summary>
        public static DataTable SQLGetData(string transaction_name)
        {
            SQLiteDataAdapter adapter = null;
            SQLiteCommand command = null;
            SQLiteConnection SQLiteconnection = null;
            try
            {
                SQLiteParameter pm = new SQLiteParameter();
                adapter = new SQLiteDataAdapter();
                command = new SQLiteCommand();
                SQLiteconnection = new SQLiteConnection();
                SQLiteconnection.ConnectionString = Sdatasource;
                command.CommandText = "select SQL_CONTENT,SQL_TYPE,TRANSACTION_NAME,CONDITION_PARAMS,SQL_NAME from dmlsqls where transaction_name= ?  and  ISACTIVITY=1 order by SQL_ORDER";
                pm.Value = transaction_name;
                command.Parameters.Add(pm);
                command.Connection = SQLiteconnection;
                adapter.SelectCommand = command;
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                DataTable err = new DataTable();
                err.TableName = "false";
                err.Columns.Add("Error");
                err.Columns.Add("ErrorSql");
                DataRow dr = err.NewRow();
                dr["Error"] = ex.ToString();
                dr["ErrorSql"] = transaction_name;
                err.Rows.Add(dr);
                return err;
            }
            finally
            {
                if (SQLiteconnection != null)
                {
                    SQLiteconnection.Close();
                }
                if (command != null)
                {
                    command.Connection.Dispose();
                    command.Dispose();
                }
                if (adapter != null)
                {
                    adapter.Dispose();
                }
            }
        }

        /// <summary>
        /// A failed lookup reaches exeSQL as a "false" table, which exeSQL turns into a DataSet
        /// with iss set to "false".
        /// </summary>
        public static DataSet preData(string transationName, XmlNode inputxml, bool replace)
        {
            System.Data.DataTable sqllist = SQLGetData(transationName);

            return exeSQL(inputxml, replace, sqllist);
        }

        /// <summary>
        /// For each catalog row in order, finds every element named after SQL_NAME, upper-cased,
        /// and runs the statement once per element, taking values from that element's WHEREPART
        /// children. All runs share one transaction that is committed only after every row
        /// succeeds. QUERY rows add one table per element to the result. Any exception returns a
        /// new, empty DataSet with iss "false" and errInfo set to the current statement text, "||"
        /// and the message.
        /// </summary>
        private static DataSet exeSQL(XmlNode inputxml, bool replace, System.Data.DataTable sqllist)
        {

            string query = "";

            SQLiteDataAdapter adapter = null;
            SQLiteCommand command = null;
            SQLiteConnection SQLiteconnection = null;

            DataSet returnDs = null;
            SQLiteTransaction transaction = null;
            try
            {
                SQLiteconnection = new SQLiteConnection();
                SQLiteconnection.ConnectionString = Bdatasource;
                SQLiteconnection.Open();
                transaction = null;
                transaction = SQLiteconnection.BeginTransaction();
                int sqlIndex = 0;
                returnDs = new DataSet();
                // Thrown after the transaction has begun, so it lands in the catch below and
                // becomes an iss "false" result.
                if (sqllist.Rows.Count == 0 || sqllist.TableName == "false")
                {
                    //没有找到可以运行的SQL语句
                    throw new ArgumentException("未找到可运行的SQL语句或查询可运行SQL失败！");
                }
                //循环所有sql语句
                foreach (DataRow dr in sqllist.Rows)
                {
                    // sqlIndex advances in step with the foreach, so it indexes the same row as
                    // dr.
                    string strKey = sqllist.Rows[sqlIndex]["SQL_NAME"].ToString().ToUpper();
                    query = sqllist.Rows[sqlIndex]["SQL_CONTENT"].ToString();//sql语句
                    // An XPath starting with // searches the whole owning document, not only below
                    // the first child. The XML element must still have a child node, or
                    // ChildNodes[0] is null and the call fails. When no element matches, the
                    // statement is not run and adds no table.
                    System.Xml.XmlNodeList nodelist = inputxml.ChildNodes[0].SelectNodes("//" + strKey);//xml中对应的数据节点
                    string strsqllist = sqllist.Rows[sqlIndex]["CONDITION_PARAMS"].ToString().Trim();//字段
                    char[] splitstr = new char[1] { ',' };
                    // For example "ID,NAME" gives ["ID","NAME"], and empty entries from doubled
                    // commas are dropped. The entries are not trimmed, so spaces after commas
                    // become part of the element name.
                    string[] sqlPara = strsqllist.Split(splitstr, StringSplitOptions.RemoveEmptyEntries); //字段分割
                    //循环


                    for (int j = 0; j < nodelist.Count; j++)
                    {
                        // The previous iteration's command and adapter are disposed before new
                        // ones are made, while the one connection stays open for the whole
                        // transaction.
                        if (command != null)
                        {
                            command.Dispose();
                        }
                        if (adapter != null)
                        {
                            adapter.Dispose();
                        }
                        adapter = new SQLiteDataAdapter();
                        command = new SQLiteCommand();
                        // Binding mode: the values become positional parameters in
                        // CONDITION_PARAMS order. With "ID,TYPE" and an element holding
                        // WHEREPART/ID=5 and WHEREPART/TYPE=a, the first ? gets "5" and the second
                        // gets "a". A missing child leaves srcNode[0] null, so reading it throws
                        // and the call returns iss "false".
                        if (replace == false)
                        {
                            command.CommandText = query;
                            command.Connection = SQLiteconnection;

                            for (int m = 0; m < sqlPara.Length; m++)//循环条件个数
                            {
                                string param = sqlPara[m].ToString().ToUpper();//条件
                                XmlNodeList srcNode = nodelist[j].SelectNodes(".//WHEREPART/" + param);//xml中该列
                                SQLiteParameter pm = new SQLiteParameter();
                                pm.Value = srcNode[0].InnerText;
                                command.Parameters.Add(pm); //column
                            }

                        }
                        else
                        {
                            // Splice mode: the text is cut at each ? and the values are inserted
                            // verbatim, so any quoting must come from the statement or the value.
                            // "select * from t where a=? and b=?" splits into three pieces, and
                            // the values 1 and 2 give "select * from t where a=1 and b=2" after
                            // the last piece is appended.
                            string redit_query = "";
                            char[] splitstr1 = new char[1] { '?' };
                            string[] sqlPara1 = query.Split(splitstr1);

                            for (int m = 0; m < sqlPara.Length; m++)
                            {
                                string param = sqlPara[m].ToString().ToUpper();
                                XmlNodeList srcNode = nodelist[j].SelectNodes(".//WHEREPART/" + param);
                                redit_query += sqlPara1[m] + srcNode[0].InnerText;
                            }
                            // The command text is set only when the query has at least as many ?
                            // marks as listed parameters.
                            if (sqlPara1.Length > sqlPara.Length)
                            {
                                redit_query += sqlPara1[sqlPara1.Length - 1];
                                command.CommandText = redit_query;
                                command.Connection = SQLiteconnection;
                            }


                        }

                        adapter.SelectCommand = command;
                        // Only the exact type "QUERY" is filled into a table; any other SQL_TYPE
                        // runs as a non-query.
                        if (sqllist.Rows[sqlIndex]["SQL_TYPE"].ToString() == "QUERY")
                        {
                            DataTable dt = new DataTable();
                            adapter.Fill(dt);
                            dt.ExtendedProperties.Add("String", strKey);
                            // Names look like GETUSER0, GETUSER1 by element index. Two catalog
                            // rows with the same SQL_NAME would add a duplicate table name, which
                            // DataSet rejects with an exception, ending in iss "false".
                            dt.TableName = strKey + j.ToString();
                            returnDs.Tables.Add(dt);
                        }
                        else
                        {
                            command.ExecuteNonQuery();
                        }

                    }

                    sqlIndex++;
                }
                transaction.Commit();

                returnDs.ExtendedProperties.Add("iss", "true");
                returnDs.ExtendedProperties.Add("errInfo", "");
                return returnDs;
            }
            catch (Exception e)
            {
                returnDs = new DataSet();
                returnDs.ExtendedProperties.Add("iss", "false");
                // query holds the statement being processed when the failure happened, or stays
                // empty if the failure came before the loop.
                returnDs.ExtendedProperties.Add("errInfo", query + "||" + e.Message.ToString());
                return returnDs;
            }
            finally
            {
                if (SQLiteconnection != null)
                {
                    SQLiteconnection.Close();
                }
                if (command != null)
                {
                    if (command.Connection != null)
                    {
                        command.Connection.Dispose();
                    }
                    command.Dispose();
                }
                if (adapter != null)
                {
                    adapter.Dispose();
                }

            }



        }

        /// <summary>
        /// Runs raw SQL through WData and wraps the outcome as an XML string: an xml root with
        /// ISSUCCESS, ERRORINFO, and RESULTSET/RESULT with one RESULTROW per row. Each row has one
        /// child element per column, named exactly as the column is returned. CreateElement rejects
        /// names that are not valid XML names, so a column such as count(*) needs an alias.
        /// </summary>
        public static string execOriQuery(string sqlStr, string logInfo)//最原始查询接口
        {
            System.Data.DataTable dtTmp = DBHelper.WData(sqlStr);

            //查询成功
            XmlDocument xmldoc = new XmlDocument();
            //创建类型声明节点   
            XmlNode node = xmldoc.CreateXmlDeclaration("1.0", "gb2312", null);
            xmldoc.AppendChild(node);
            //创建根节点   
            XmlNode root = xmldoc.CreateElement("xml");
            xmldoc.AppendChild(root);
            //创建List节点   
            XmlNode xsuccess = xmldoc.CreateElement("ISSUCCESS");
            if (dtTmp.TableName == "false")
            {
                xsuccess.InnerText = "false";
            }
            else
            {
                xsuccess.InnerText = "true";
            }
            root.AppendChild(xsuccess);

            XmlElement xerrorinfo = xmldoc.CreateElement("ERRORINFO");
            if (dtTmp.TableName == "false")
            {
                // Error text reads as the query, then "||", then the message.
                xerrorinfo.InnerText = dtTmp.Rows[0]["ErrorSql"].ToString() + "||" + dtTmp.Rows[0]["Error"].ToString();
            }
            root.AppendChild(xerrorinfo);

            XmlNode xres = xmldoc.CreateElement("RESULTSET");
            root.AppendChild(xres);

            XmlElement xrs = xmldoc.CreateElement("RESULT");
            xres.AppendChild(xrs);

            if (dtTmp.TableName != "false")
            {
                foreach (DataRow dr in dtTmp.Rows)
                {


                    XmlElement xSrc = xmldoc.CreateElement("RESULTROW");
                    xrs.AppendChild(xSrc);


                    foreach (DataColumn dc in dtTmp.Columns)
                    {
                        XmlElement xro = xmldoc.CreateElement(dc.ColumnName.ToString());
                        xro.InnerText = dr[dc].ToString();
                        xSrc.AppendChild(xro);


                    }
                }
            }


            return xmldoc.InnerXml.ToString();
        }

        /// <summary>
        /// Parses the input, takes the first element named XML anywhere in it, runs the named
        /// catalog transaction through preData, and builds the reply. On success DS2XML appends
        /// RESULTSET before ISSUCCESS and ERRORINFO are added, so the child order differs from
        /// execOriQuery. On failure there is no RESULTSET at all. Malformed input makes LoadXml
        /// throw out of this method.
        /// </summary>
        public static string execQuery(string transationName, string inputParamXML, string usercode, string pw, string functionName, string logInfo, bool singleSQL, bool replace)
        {
            //本方法是最新更改方法本方法支持数据集单一返回与多查询数据集返回

            //输入参数
            XmlDocument xin = new XmlDocument();
            xin.LoadXml(inputParamXML.ToString());
            //根据列表获得参数
            XmlNodeList xlist = xin.SelectNodes("//XML");
            XmlNode xn = xlist[0];
            //预处理将sql语句做成可用的DateTable
            DataSet res = preData(transationName, xn, replace);
            //构造输出xml
            XmlDocument xmldoc = new XmlDocument();
            //创建类型声明节点   
            XmlNode node = xmldoc.CreateXmlDeclaration("1.0", "gb2312", null);
            xmldoc.AppendChild(node);
            //创建根节点   
            XmlNode root = xmldoc.CreateElement("xml");
            xmldoc.AppendChild(root);
            //创建List节点   
            XmlNode xsuccess = xmldoc.CreateElement("ISSUCCESS");
            if (res.ExtendedProperties["iss"].ToString() == "false")
            {
                xsuccess.InnerText = "false";
            }
            else
            {
                xsuccess.InnerText = "true";
                //运行成功后构造运行结果xml
                DS2XML(res, xmldoc, root, singleSQL);
            }
            root.AppendChild(xsuccess);

            XmlElement xerrorinfo = xmldoc.CreateElement("ERRORINFO");
            if (res.ExtendedProperties["iss"].ToString() == "false")
            {
                xerrorinfo.InnerText = res.ExtendedProperties["errInfo"].ToString();
            }
            root.AppendChild(xerrorinfo);

            return xmldoc.InnerXml.ToString();
        }



        /// <summary>
        /// With singleSQL false, each table's RESULT is wrapped in an element named after its
        /// "String" property, e.g. GETUSER, so several queries stay apart. With true, RESULT
        /// elements sit directly under RESULTSET. Column element names are upper-cased here, unlike
        /// in execOriQuery. The shown callers only call this method when iss is not "false".
        /// </summary>
        private static void DS2XML(DataSet rdS, XmlDocument oriXml, XmlNode root, bool singleSQL)
        {
            //创建List节点   
            XmlNode xres = oriXml.CreateElement("RESULTSET");
            root.AppendChild(xres);

            foreach (DataTable dt in rdS.Tables)//循环所有查询语句
            {
                XmlElement xrs = oriXml.CreateElement("RESULT");
                if (singleSQL == false)
                {
                    XmlElement datatable = oriXml.CreateElement(dt.ExtendedProperties["String"].ToString().ToUpper());
                    xres.AppendChild(datatable);
                    datatable.AppendChild(xrs);
                }
                else
                {
                    xres.AppendChild(xrs);
                }
                if (rdS.ExtendedProperties["iss"].ToString() != "false")
                {
                    foreach (DataRow dr in dt.Rows)//循环数据查询结果集
                    {


                        XmlElement xSrc = oriXml.CreateElement("RESULTROW");
                        xrs.AppendChild(xSrc);


                        foreach (DataColumn dc in dt.Columns)//循环所有列
                        {
                            XmlElement xro = oriXml.CreateElement(dc.ColumnName.ToString().ToUpper());
                            xro.InnerText = dr[dc].ToString();
                            xSrc.AppendChild(xro);
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Wraps each catalog statement as a count, so "select * from t where a=?" becomes "select
        /// count(*) as CNT from (select * from t where a=?)". The ? marks survive, so binding mode
        /// still works. Only the table in memory is rewritten, not the catalog. A failed or empty
        /// lookup throws ArgumentException instead of returning XML, and only rows typed QUERY
        /// produce a CNT in the output.
        /// </summary>
        public static string execQueryCount(string transationName, string inputParamXML, string functionName, string logInfo)
        {

            System.Data.DataTable sqllist = SQLGetData(transationName);
            if (sqllist.Rows.Count == 0 || sqllist.TableName == "false")
            {
                //没有找到可以运行的SQL语句
                throw new ArgumentException("未找到可运行的SQL语句或查询可运行SQL失败！");
            }

            //输入参数
            XmlDocument xin = new XmlDocument();
            xin.LoadXml(inputParamXML.ToString());
            
            XmlNodeList xlist = xin.SelectNodes("//XML");
            XmlNode xn = xlist[0];

            foreach (DataRow dr in sqllist.Rows)
            {
                dr["SQL_CONTENT"] = "select count(*) as CNT from (" + dr["SQL_CONTENT"].ToString() + ")";
            }

            DataSet res = exeSQL(xn, false, sqllist);


            //构造输出xml
            XmlDocument xmldoc = new XmlDocument();
            //创建类型声明节点   
            XmlNode node = xmldoc.CreateXmlDeclaration("1.0", "gb2312", null);
            xmldoc.AppendChild(node);
            //创建根节点   
            XmlNode root = xmldoc.CreateElement("xml");
            xmldoc.AppendChild(root);
            //创建List节点   
            XmlNode xsuccess = xmldoc.CreateElement("ISSUCCESS");
            if (res.ExtendedProperties["iss"].ToString() == "false")
            {
                xsuccess.InnerText = "false";
            }
            else
            {
                xsuccess.InnerText = "true";
                //运行成功后构造运行结果xml
                DS2XML(res, xmldoc, root, false);
            }
            root.AppendChild(xsuccess);

            XmlElement xerrorinfo = xmldoc.CreateElement("ERRORINFO");
            if (res.ExtendedProperties["iss"].ToString() == "false")
            {
                xerrorinfo.InnerText = res.ExtendedProperties["errInfo"].ToString();
            }
            root.AppendChild(xerrorinfo);

            return xmldoc.InnerXml.ToString();
        }


        /// <summary>
        /// Pages are 1-based: page=3 with count=20 gives "LIMIT 20 offset 40", i.e. rows 41 to 60
        /// of each statement's result. Each statement is wrapped as a subquery, so its own ? marks
        /// still bind normally. A failed or empty lookup throws ArgumentException, as in
        /// execQueryCount.
        /// </summary>
        public static string execQuerySplitPages(string transationName, string inputParamXML, int page, int count, string functionName, string logInfo)
        {
            System.Data.DataTable sqllist = SQLGetData(transationName);
            if (sqllist.Rows.Count == 0 || sqllist.TableName == "false")
            {
                //没有找到可以运行的SQL语句
                throw new ArgumentException("未找到可运行的SQL语句或查询可运行SQL失败！");
            }

            //输入参数
            XmlDocument xin = new XmlDocument();
            xin.LoadXml(inputParamXML.ToString());
            //根据列表获得参数
            XmlNodeList xlist = xin.SelectNodes("//XML");
            XmlNode xn = xlist[0];

            foreach (DataRow dr in sqllist.Rows)
            {
                dr["SQL_CONTENT"] = "select *  from (" + dr["SQL_CONTENT"].ToString() + ") LIMIT " + count.ToString() + "  offset " + ((page - 1) * count).ToString();
            }
            DataSet res = exeSQL(xn, false, sqllist);

            //构造输出xml
            XmlDocument xmldoc = new XmlDocument();
            //创建类型声明节点   
            XmlNode node = xmldoc.CreateXmlDeclaration("1.0", "gb2312", null);
            xmldoc.AppendChild(node);
            //创建根节点   
            XmlNode root = xmldoc.CreateElement("xml");
            xmldoc.AppendChild(root);
            //创建List节点   
            XmlNode xsuccess = xmldoc.CreateElement("ISSUCCESS");
            if (res.ExtendedProperties["iss"].ToString() == "false")
            {
                xsuccess.InnerText = "false";
            }
            else
            {
                xsuccess.InnerText = "true";
                //运行成功后构造运行结果xml
                DS2XML(res, xmldoc, root, false);
            }
            root.AppendChild(xsuccess);

            XmlElement xerrorinfo = xmldoc.CreateElement("ERRORINFO");
            if (res.ExtendedProperties["iss"].ToString() == "false")
            {
                xerrorinfo.InnerText = res.ExtendedProperties["errInfo"].ToString();
            }
            root.AppendChild(xerrorinfo);

            return xmldoc.InnerXml.ToString();
        }
    }
}
