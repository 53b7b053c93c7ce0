// Stand-in for the donation web site's ASMX service DownloadWebDonorData (SOAP 1.1, namespace http://tempuri.org/).
// Usage: WebService <port> <sqlite-file>. The site's tables live in that SQLite file: one table per DataSet table name,
// a column per field (added as rows arrive, values kept as their XML text; Attachments as a blob) and the
// download-status column WS_Downloaded (0 = not yet downloaded). A Download answer carries each row's rowid as
// WS_RowID, and an Update...DownloadStatus call marks the rows whose WS_RowID it is sent back.
using System.Data;
using System.Globalization;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Microsoft.Data.Sqlite;

// site table, key columns of the rows stored or removed (- for none), then kind:operation, the kinds being
// G download the rows not yet downloaded, N count them, M mark downloaded, X clear, S store (replace by key), R remove
const string Map = """
    Member_PersonalProfile MemberID G:DownloadMemberPersonalProfile N:CountDownloadMemberPersonalProfile M:UpdateMemberPersonalProfileDownloadStatus S:newmemberprofile S:updatememberprofile R:delmemberprofile
    Web_UserProfile MemberID G:DownloadWebUserProfile S:newwebmemberprofile S:updatewebmemberprofile R:delwebmemberprofile
    Upload_MemberProfile - X:Clearuploadmember
    MemberGroupHdr - G:DownloadMemberGroupHdrInfo N:CountDownloadMemberGroupHdrInfo M:UpdateMemberGroupHdrDownloadStatus
    MemberGroupItm Donor_MemberID,BookHolder_MemberID G:DownloadMemberGroupItmInfo N:CountDownloadMemberGroupItmInfo M:UpdateMemberGroupItmDownloadStatus S:newmembergrpitm S:Updatemembergrpitm R:delmembergrpitm
    Web_Amend_Request - G:DownloadAmendRequest N:CountAmendRequest X:ClearAmendRequest
    Web_Notify BookHolder_MemberID,Created_Date G:DownloadWebNotify N:CountDownloadWebNotify M:UpdateWebNotifyStatus S:Insert_Update_WebNotify R:delWebNotify
    Book Book_Owner,Book_No G:DownloadBookInfo N:CountDownloadBookInfo M:UpdateBookDownloadStatus S:Insert_Update_BookInfo R:delBookInfo
    Batch BH_MemID,Batch_No G:DownloadBatchInfo N:CountDownloadBatchInfo M:UpdateBatchDownloadStatus S:Insert_Update_BatchInfo
    Web_DonMas - G:DownloadWeb_DonMasInfo N:CountDownloadWeb_DonMasInfo M:UpdateWeb_DonMasDownloadStatus
    Web_DonMFund - G:DownloadWeb_DonMFundInfo N:CountDownloadWeb_DonMFundInfo M:UpdateWeb_DonMFundDownloadStatus
    Web_DonDtl - G:DownloadWeb_DonDtlInfo N:CountDownloadWeb_DonDtlInfo M:UpdateWeb_DonDtlDownloadStatus
    Web_DonFund - G:DownloadWeb_DonFundInfo N:CountDownloadWeb_DonFundInfo M:UpdateWeb_DonFundDownloadStatus
    Web_DocAttachments - G:DownloadWeb_DocAttachmentsInfo G:DownloadWeb_DocAttachmentsstatusinfo N:CountWeb_DocAttachmentsInfo M:UpdateWeb_DocAttachmentsDownloadStatus
    DonSaveTemplate - G:DownloadDonSaveTemplateInfo M:UpdateDonSaveTemplateDownloadStatus
    Upload_WebDonMas - S:UploadWeb_DonMasInfo X:ClearuploaddonmasTable
    Upload_TightDonor ID S:tight_Membergroupitm S:tight_Webdondtl S:tight_Webdonfund S:tight_DonSaveTemplate S:tight_Memberpersonalprofile S:tight_Webuserprofile X:ClearuploadtightTable
    CountryState City G:DownloadCountrySetting S:newcountrystate R:delcountrysetting
    TableID DESCRIPTION G:DownloadBankCode S:newbankcode R:delbankcode
    FundCode DESCRIPTION G:DownloadFundCode S:newfundcode R:delfundcode
    Branch Code G:DownloadBranch S:newbranch R:delbranch
    DonDiscrepancy ID G:DownloadDonDiscrepancy S:newdiscrepancy S:Updatediscrepancy
    """;
var ops = new Dictionary<string, (string Table, string[] Keys, char Kind)>();
foreach (var f in Map.Split('\n').Select(l => l.Split(' ')))
    foreach (var op in f.Skip(2)) ops[op[2..]] = (f[0], f[1] == "-" ? [] : f[1].Split(','), op[0]);
// columns that the caller reads typed, so the download's inline schema types them
var types = new Dictionary<string, Type> { ["WS_RowID"] = typeof(long), ["Attachments"] = typeof(byte[]), ["IS_TAXEXEMPTION"] = typeof(bool), ["IS_VOLUNTEERFUND"] = typeof(bool) };
XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/", tns = "http://tempuri.org/";

using var db = new SqliteConnection("Data Source=" + args[1]);
db.Open();
var http = new HttpListener();
http.Prefixes.Add($"http://127.0.0.1:{args[0]}/");
http.Start();
Console.WriteLine($"listening on 127.0.0.1:{args[0]}");
while (true)
{
    var ctx = http.GetContext();
    var res = ctx.Response;
    XElement answer = null;
    // A GET gets a one-line HTML page in this stub, whereas an ASP.NET ASMX service answers it
    // with a help page that lists its operations.
    if (!ctx.Request.Url.AbsolutePath.Equals("/DownloadWebDonorData.asmx", StringComparison.OrdinalIgnoreCase)) res.StatusCode = 404;
    else if (ctx.Request.HttpMethod != "POST") answer = new XElement("html", new XElement("body", "DownloadWebDonorData web service"));
    else
    {
        var op = ctx.Request.Headers["SOAPAction"]?.Trim('"').Replace(tns.NamespaceName, "");
        try
        {
            var call = XDocument.Load(ctx.Request.InputStream).Root.Element(soap + "Body").Elements().First();
            answer = new XElement(tns + (op + "Response"), Call(op, call.Elements().Select(e => e.Value).ToArray()));
        }
        catch (Exception e)
        {
            res.StatusCode = 500;
            answer = new XElement(soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", e.Message));
        }
        answer = new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", soap), new XElement(soap + "Body", answer));
    }
    try
    {
        var bytes = Encoding.UTF8.GetBytes(answer?.ToString(SaveOptions.DisableFormatting) ?? "");
        res.ContentType = answer?.Name.LocalName == "html" ? "text/html; charset=utf-8" : "text/xml; charset=utf-8";
        res.OutputStream.Write(bytes);
        res.Close();
    }
    catch (Exception e) { Console.Error.WriteLine(e.Message); }
}

// a: the operation's arguments in order (a Download's ref count first, then DownloadWebNotify's status)
object[] Call(string op, string[] a)
{
    var (t, keys, kind) = ops[op];
    Ensure(t, keys);
    XElement Result(object v) => new(tns + (op + "Result"), v);
    var st = kind == 'G' ? a.ElementAtOrDefault(1) : kind == 'N' ? a.ElementAtOrDefault(0) : null;
    var pending = " WHERE WS_Downloaded = 0" + (st == null ? "" : " AND Download_Status = $p0");
    object[] stp = st == null ? [] : [st];
    if (st != null) Ensure(t, ["Download_Status"]);
    int n = 0;
    switch (kind)
    {
        case 'G':
            var dt = new DataTable(t);
            using (var r = Cmd($"SELECT rowid AS WS_RowID, * FROM {Q(t)}" + pending, stp).ExecuteReader())
            {
                for (int i = 0; i < r.FieldCount; i++)
                    if (r.GetName(i) != "WS_Downloaded") dt.Columns.Add(r.GetName(i), types.GetValueOrDefault(r.GetName(i), typeof(string)));
                while (r.Read()) dt.Rows.Add(dt.Columns.Cast<DataColumn>().Select(c => Typed(r[c.ColumnName], c.DataType)).ToArray());
            }
            var ds = new DataSet();
            ds.Tables.Add(dt);
            var w = new StringWriter();
            ds.WriteXml(w, XmlWriteMode.WriteSchema);
            return [Result(w.ToString()), new XElement(tns + "count", dt.Rows.Count)];
        case 'N':
            return [Result(Convert.ToInt32(Cmd($"SELECT COUNT(*) FROM {Q(t)}" + pending, stp).ExecuteScalar()))];
        case 'M':
            foreach (var row in Rows(a[0]).Where(r => r.Table.Columns.Contains("WS_RowID")))
                n += Exec($"UPDATE {Q(t)} SET WS_Downloaded = 1 WHERE rowid = $p0", Convert.ToInt64(row["WS_RowID"]));
            return [Result($"{n} {t} record(s) marked as downloaded.\n")];
        case 'X':
            return [Result($"{Exec($"DELETE FROM {Q(t)}")} {t} record(s) cleared.\n")];
        case 'S':
            foreach (var row in Rows(a[0]))
            {
                var cols = row.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).Where(c => c != "WS_RowID").ToList();
                Ensure(t, cols);
                Remove(t, keys, row);
                n += Exec($"INSERT INTO {Q(t)} ({string.Join(", ", cols.Select(Q))}) VALUES ({string.Join(", ", cols.Select((c, i) => "$p" + i))})",
                    cols.Select(c => row[c] is DBNull or byte[] ? row[c] : Convert.ToString(row[c], CultureInfo.InvariantCulture)).ToArray());
            }
            return [Result($"{n} {t} record(s) stored.\n")];
        default:
            // R: the rows of a DataSet XML, or one bare value of the first key column
            n = a[0].TrimStart().StartsWith('<') ? Rows(a[0]).Sum(row => Remove(t, keys, row)) : Exec($"DELETE FROM {Q(t)} WHERE {Q(keys[0])} = $p0", a[0]);
            return [Result($"{n} {t} record(s) removed.\n")];
    }
}

int Remove(string t, string[] keys, DataRow row)
{
    var ks = keys.Where(row.Table.Columns.Contains).ToArray();
    return ks.Length == 0 ? 0 : Exec($"DELETE FROM {Q(t)} WHERE " + string.Join(" AND ", ks.Select((k, i) => $"{Q(k)} = $p{i}")),
        ks.Select(k => Convert.ToString(row[k], CultureInfo.InvariantCulture)).ToArray());
}

// creates the table when new, with the download-status column, and adds the columns it lacks
void Ensure(string t, IEnumerable<string> cols)
{
    Exec($"CREATE TABLE IF NOT EXISTS {Q(t)} (WS_Downloaded INTEGER NOT NULL DEFAULT 0)");
    var have = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
    using (var r = Cmd("SELECT name FROM pragma_table_info($p0)", t).ExecuteReader())
        while (r.Read()) have.Add(r.GetString(0));
    if (have.Add("WS_Downloaded")) Exec($"ALTER TABLE {Q(t)} ADD COLUMN WS_Downloaded INTEGER NOT NULL DEFAULT 0");
    foreach (var c in cols.Where(have.Add)) Exec($"ALTER TABLE {Q(t)} ADD COLUMN {Q(c)}");
}

object Typed(object v, Type type) => v is DBNull ? v
    : type == typeof(byte[]) ? v as byte[] ?? Convert.FromBase64String((string)v)
    : type == typeof(bool) ? (bool.TryParse(Convert.ToString(v), out var b) ? b : Convert.ToString(v) == "1")
    : type == typeof(long) ? v
    : Convert.ToString(v, CultureInfo.InvariantCulture);

IEnumerable<DataRow> Rows(string xml)
{
    var ds = new DataSet();
    ds.ReadXml(new StringReader(xml));
    return ds.Tables.Cast<DataTable>().SelectMany(d => d.Rows.Cast<DataRow>());
}

string Q(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

SqliteCommand Cmd(string sql, params object[] ps)
{
    var c = db.CreateCommand();
    c.CommandText = sql;
    for (int i = 0; i < ps.Length; i++) c.Parameters.AddWithValue("$p" + i, ps[i] ?? DBNull.Value);
    return c;
}

int Exec(string sql, params object[] ps)
{
    using var c = Cmd(sql, ps);
    return c.ExecuteNonQuery();
}
