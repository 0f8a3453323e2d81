/*
 * Runs a WinForms test client for a remote REST API. Each button builds a relative method path
 * with query parameters and sends it as an HTTP GET through PerformGet or PerformGetDirect,
 * resolved against the base URL in txtURL. The deserialized result is shown as rows in lstView.
 * The token returned by Get Token sits in txtToken and is appended to the other API calls, and
 * settings keep URL, credentials, token and expiry between runs. Handlers chain through the list:
 * a status list or search puts codes or ids in each row's first column, and SR Search, Get WO and
 * Get SR read the selected rows' text as their input, so one of those lists must be shown first.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using CityWorksTest.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CityWorksTest
{
    public partial class frmMain : Form
    {
        #region Constructor

        public frmMain()
        {
            // Creates and lays out every control, so it must run before any code touches txtURL,
            // lstView or the other fields.
            InitializeComponent();
        }

        #endregion

        #region Utilities
        //This is to ensure that the URL supplied ends with a '/'
        public static string FixUri(string uri)
        {
            // TrimEnd with no arguments strips only trailing whitespace, so a pasted URL ending in
            // a space or newline still gets the slash test right; a null uri throws here.
            var tempUri = uri.TrimEnd();
            if (!tempUri.EndsWith("/"))
            {
                tempUri = tempUri + "/";
            }
            return tempUri;
        }
        //For some requests it's simplest to construct the JSON manually
        private string SimpleJSON(string fieldName, string value)
        {
            return "{'" + fieldName + "':'" + value + "'}";
        }

        /// <summary>
        /// Columns are appended in call order, so each handler must add a row's subitems in the
        /// same order as its headers for values to line up.
        /// </summary>
        private void AddHeader(string name, int width)
        {
            ColumnHeader head = new ColumnHeader();
            head.Text = name;
            head.Width = width;
            lstView.Columns.Add(head);
        }
        private void AddHeader(string name)
        {
            // Default width of 100 pixels, used by most columns.
            AddHeader(name, 100);
        }

        //The API returns a JSON object.  One element of the body/root is a Status element which is an int.
        //This always needs to be zero for success.
        //Another element is called Value
        //For a method that returns an object, Value will hold the object and we need to deserialize that explicitly
        private object PerformGet(System.Type type, string method)
        {
            // Stays null on any failure or nonzero status, which is why every caller tests the
            // result for null before touching lstView.
            object result = null;
            try
            {
                // The base URL is read from the text box on each call, so edits apply at once; a
                // malformed URL throws UriFormatException, caught below.
                var uri = new Uri(FixUri(txtURL.Text));
                var path = new Uri(uri, method);
                // A plain GET with no body, so every parameter, the token included, travels in the
                // query string of method.
                var request = (HttpWebRequest)WebRequest.Create(path);
                // GetResponse blocks the UI thread until the server answers, and an HTTP error
                // status throws WebException, which lands in the catch below.
                using (WebResponse response = request.GetResponse())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        var reader = new StreamReader(stream);
                        JObject wrapper = JObject.Parse(reader.ReadToEnd());
                        // A body without a Status member makes this index return null and throw,
                        // reported by the catch; a nonzero Status just leaves result null with no
                        // message shown.
                        var status = wrapper["Status"].ToObject<int>();
                        if (status == 0)
                            result = wrapper["Value"].ToObject(type);
                    }
                }
            }
            catch (Exception exc)
            {
                // Every failure ends here as a message box and a null return, so callers see the
                // same outcome as a nonzero status.
                MessageBox.Show(exc.Message);
            }
            return result;
        }

        //Some requests return a list where it's easier to deserialize the object explicitly like this 
        private object PerformGetDirect(System.Type type, string method)
        {
            object result = null;
            try
            {
                var uri = new Uri(FixUri(txtURL.Text));
                var path = new Uri(uri, method);
                var request = (HttpWebRequest)WebRequest.Create(path);
                using (WebResponse response = request.GetResponse())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        var reader = new StreamReader(stream);
                        var json = reader.ReadToEnd();
                        // The whole body becomes an instance of type, so Status is not checked
                        // here; the search handlers test ValueList.Status themselves before using
                        // Value.
                        result = JsonConvert.DeserializeObject(json,type);
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
            return result;
        }

        #endregion
        //Get a new Token and store it.
        private void btnGetToken_Click(object sender, EventArgs e)
        {
            var authUser = new Authentication();
            authUser.LoginName = txtUserName.Text;
            authUser.Password = txtPassword.Text;
            // The credentials are serialized to JSON and escaped, so quotes, braces and spaces
            // survive as a single data query parameter.
            string strData = Newtonsoft.Json.JsonConvert.SerializeObject(authUser);
            string method = String.Format("Authentication/Authenticate?data={0}", Uri.EscapeDataString(strData));
            var token = (AuthToken)PerformGet(typeof(AuthToken), method);
            // On failure PerformGet returns null and the previous token and expiry stay in the
            // fields unchanged.
            if (token != null)
            {
                txtToken.Text = token.Token;
                dtpExpiry.Value = token.Expires;
            }

        }
        //Restore the settings when the form loads
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Selecting the first entry ensures btnOpenWO_Click sees an index in 0..3; the
            // DropDownList style keeps the user to the four listed items.
            cboWOSearch.SelectedIndex = 0;
            // CreateDirectory does nothing when the folder already exists, so this is fine on
            // every start.
            Directory.CreateDirectory(Settings.DEFAULT_DATAPATH);
            txtURL.Text = Settings.Default.URL;
            txtUserName.Text = Settings.Default.UserName;
            txtPassword.Text = Settings.Default.Password;
            txtToken.Text = Settings.Default.Token;
            // A DateTimePicker throws if Value falls outside its MinDate to MaxDate range, so the
            // saved expiry must be a date the picker accepts.
            dtpExpiry.Value = Settings.Default.Expiry;
        }
        //Save the settings when the form closes
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Whatever is in the fields at close is written back, including a token that failed or
            // expired, and Save persists it for the next Load.
            Settings.Default.URL = txtURL.Text;
            Settings.Default.Token = txtToken.Text;
            Settings.Default.Expiry = dtpExpiry.Value;
            Settings.Default.UserName = txtUserName.Text;
            Settings.Default.Password = txtPassword.Text;
            Settings.Default.Save();
        }
 
 
        private void button1_Click(object sender, EventArgs e)
        {
            // Builds a fixed sample request and shows its JSON; Newtonsoft writes integer
            // dictionary keys as strings, giving {"Address":"Address
            // 123","AppNum":"2345","CustomFieldValues":{"1":"fred","2":"George","3":"Sam"}}.
            ServiceReq req = new ServiceReq();
            req.Address = "Address 123";
            req.AppNum = "2345";

            req.CustomFieldValues.Add(1, "fred");
            req.CustomFieldValues.Add(2, "George");
            req.CustomFieldValues.Add(3, "Sam");


            MessageBox.Show(JsonConvert.SerializeObject(req));

        }

        private void btnGetWO_Click(object sender, EventArgs e)
        {

        }

        private void btnGetWOStatuses_Click(object sender, EventArgs e)
        {
            // The button is re-enabled in the finally block on every path, including an exception.
            btnGetWOStatuses.Enabled = false;
            try
            {
                var method = String.Format("AMS/WorkOrder/Statuses?&token={0}", txtToken.Text);
                var list = (CodeStatus[])PerformGet(typeof(CodeStatus[]), method);
                if (list != null)
                {
                    // Items and columns are both cleared, since each handler reuses lstView with
                    // its own column set; a null result leaves the previous list on screen.
                    lstView.Items.Clear();
                    lstView.Columns.Clear();
                    AddHeader("Code");
                    AddHeader("CodeType");
                    foreach (var item in list)
                    {
                        ListViewItem view = new ListViewItem(item.Code);
                        view.SubItems.Add(item.CodeType);
                        lstView.Items.Add(view);
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
            finally
            {
                btnGetWOStatuses.Enabled = true;
            }

        }

        private void btnOpenWO_Click(object sender, EventArgs e)
        {

            btnOpenWO.Enabled = false;
            try
            {
                var t = new WOTemplateIdList();
                // Each index maps to three fixed template ids; with no default case an index
                // outside 0..3 would send an empty id list.
                switch (cboWOSearch.SelectedIndex)
                {
                    case 0 :
                        t.WOTemplateIds.Add("1944");
                        t.WOTemplateIds.Add("1945");
                        t.WOTemplateIds.Add("1864");
                        break;
                    case 1 :
                        t.WOTemplateIds.Add("1831");
                        t.WOTemplateIds.Add("1832");
                        t.WOTemplateIds.Add("2865");
                        break;
                    case 2 :
                        t.WOTemplateIds.Add("1839");
                        t.WOTemplateIds.Add("1840");
                        t.WOTemplateIds.Add("1866");
                        break;
                    case 3 :
                        t.WOTemplateIds.Add("1846");
                        t.WOTemplateIds.Add("1847");
                        t.WOTemplateIds.Add("1867");
                        break;
                }
                var strData = Newtonsoft.Json.JsonConvert.SerializeObject(t);
                // The serialized template list and the token from txtToken form the query string.
                var method = String.Format("AMS/WorkOrder/Search?&data={0}&token={1}", strData, txtToken.Text);
                var vl = (ValueList)PerformGetDirect(typeof(ValueList), method);
                if (vl != null)
                {
                    // PerformGetDirect does no status check, so a nonzero Status is skipped here
                    // and the old list stays.
                    if (vl.Status == 0)
                    {
                        lstView.Items.Clear();
                        lstView.Columns.Clear();
                        AddHeader("WorkOrder");
                        foreach (var item in vl.Value)
                        {
                            // Each returned value becomes a row's text, which Get WO later reads
                            // back from the selected rows as a work order id.
                            ListViewItem view = new ListViewItem(item);
                            lstView.Items.Add(view);
                        }
                    }
                }

            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
            finally
            {
                btnOpenWO.Enabled = true;
            }

        }

        private void btnGetWO_Click_1(object sender, EventArgs e)
        {
            // Nothing is sent unless at least one row is selected; the ids come from the list
            // currently shown.
            if (lstView.SelectedIndices.Count <= 0)
            {
                MessageBox.Show("Please select a WO below");
                return;
            }
            btnGetWO.Enabled = false;
            try
            {
                var t = new WorkOrderIdList();
                // Every selected row's first-column text becomes one id, so several work orders
                // can be fetched in one call.
                foreach (ListViewItem item in lstView.SelectedItems)
                {
                    t.WorkOrderIds.Add(item.Text);
                }

                var JSON = JsonConvert.SerializeObject(t);
                var method = String.Format("AMS/WorkOrder/ByIds?&data={0}&token={1}", JSON, txtToken.Text);
                var list = (WorkOrder[])PerformGet(typeof(WorkOrder[]), method);
                if (list != null)
                {
                    lstView.Items.Clear();
                    lstView.Columns.Clear();
                    // Thirteen headers match the row text plus the twelve subitems added below, in
                    // the same order.
                    AddHeader("WorkOrderId");
                    AddHeader("DomainId");
                    AddHeader("WOTemplateId");
                    AddHeader("AssetGroup");
                    AddHeader("ApplyToEntity");
                    AddHeader("AcctNum");
                    AddHeader("Description");
                    AddHeader("UnitsAcc");
                    AddHeader("WOXCoord");
                    AddHeader("WOYCoord");
                    AddHeader("InitiatedBy");
                    AddHeader("ProjStartDate");
                    AddHeader("District");
                    
                    foreach (var item in list)
                    {
                        ListViewItem view = new ListViewItem(item.WorkOrderId);
                        view.SubItems.Add(item.DomainId.ToString());
                        view.SubItems.Add(item.WOTemplateId);
                        view.SubItems.Add(item.AssetGroup);
                        view.SubItems.Add(item.ApplyToEntity);
                        view.SubItems.Add(item.AcctNum);
                        view.SubItems.Add(item.Description);
                        view.SubItems.Add(item.UnitsAccomplished.ToString());
                        view.SubItems.Add(item.WOXCoordinate.ToString());
                        view.SubItems.Add(item.WOYCoordinate.ToString());
                        view.SubItems.Add(item.InitiatedBy);
                        view.SubItems.Add(item.ProjStartDate.ToString());
                        view.SubItems.Add(item.District);
                        lstView.Items.Add(view);   
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
            finally
            {
                btnGetWO.Enabled = true;
            }

        }



        private void btnGetServiceStatuses_Click(object sender, EventArgs e)
        {

            btnGetServiceStatuses.Enabled = false;
            try
            {
                // Same flow as the work order statuses, but against the service request endpoint.
                var method = String.Format("AMS/ServiceRequest/Statuses?&token={0}", txtToken.Text);
                var list = (CodeStatus[])PerformGet(typeof(CodeStatus[]), method);
                if (list != null)
                {
                    lstView.Items.Clear();
                    lstView.Columns.Clear();
                    AddHeader("Code");
                    AddHeader("CodeType");
                    // An extra IsActive column, filled by the third value of each row below.
                    AddHeader("IsActive");
                    foreach (var item in list)
                    {
                        // The code is the row text, which SR Search reads back as a status when
                        // rows are selected.
                        ListViewItem view = new ListViewItem(item.Code);
                        view.SubItems.Add(item.CodeType);
                        view.SubItems.Add(item.IsActive.ToString());
                        lstView.Items.Add(view);
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
            finally
            {
                btnGetServiceStatuses.Enabled = true;
            }

        }

        private void btnGetSR_Click(object sender, EventArgs e)
        {
            // The selected rows must hold request ids, such as those listed by SR Search.
            if (lstView.SelectedIndices.Count <= 0)
            {
                MessageBox.Show("Please select a ServiceRequest Id below");
                return;
            }
            btnGetWO.Enabled = false;
            try
            {
                // Each selected row's text becomes one string in RequestIds, serialized as the
                // data parameter.
                var t = new RequestIdList();
                foreach (ListViewItem item in lstView.SelectedItems)
                {
                    t.RequestIds.Add(item.Text);
                }

                var JSON = JsonConvert.SerializeObject(t);
                var method = String.Format("AMS/ServiceRequest/ByIds?&data={0}&token={1}", JSON, txtToken.Text);
                var list = (ServiceRequest[])PerformGet(typeof(ServiceRequest[]), method);
                if (list != null)
                {
                    lstView.Items.Clear();
                    lstView.Columns.Clear();
                    AddHeader("RequestId");
                    AddHeader("DomainId");
                    AddHeader("ProblemCode");
                    AddHeader("Details");
                    AddHeader("ReqCategory");
                    AddHeader("Description");
                    // The coordinate and district columns are narrowed to 50 pixels to fit more
                    // columns across the view.
                    AddHeader("SRX", 50);
                    AddHeader("SRY", 50);
                    AddHeader("ProbDistrict", 50);
                    AddHeader("WO Id");
                    AddHeader("WO Needed");
                    foreach (var item in list)
                    {
                        ListViewItem view = new ListViewItem(item.RequestId.ToString());
                        view.SubItems.Add(item.DomainId.ToString());
                        view.SubItems.Add(item.ProblemCode);
                        view.SubItems.Add(item.Details);
                        view.SubItems.Add(item.ReqCategory);
                        view.SubItems.Add(item.Description);
                        view.SubItems.Add(item.SRX.ToString());
                        view.SubItems.Add(item.SRY.ToString());
                        view.SubItems.Add(item.ProbDistrict);
                        // Eleven values per row match the eleven headers above in order.
                        view.SubItems.Add(item.WorkOrderId);
                        view.SubItems.Add(item.WONeeded.ToString());
                        lstView.Items.Add(view);
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
            finally
            {
                btnGetWO.Enabled = true;
            }
        }

        private void btnSRSearch_Click(object sender, EventArgs e)
        {
            // The selected rows must hold status codes, such as those listed by Get SR Statuses.
            if (lstView.SelectedIndices.Count <= 0)
            {
                MessageBox.Show("Please select a service request status");
                return;
            }
            btnSRSearch.Enabled = false;
            try
            {
                // Every selected code is added to Status, so a search can cover several statuses
                // at once.
                var t = new StatusArrayList();
                foreach (ListViewItem item in lstView.SelectedItems)
                {
                    t.Status.Add(item.Text);
                }

                var JSON = JsonConvert.SerializeObject(t);
                var method = String.Format("AMS/ServiceRequest/Search?&data={0}&token={1}", JSON, txtToken.Text);
                var vl = (ValueList)PerformGetDirect(typeof(ValueList), method);
                if (vl != null)
                {
                    // Status is checked here because PerformGetDirect returns the whole wrapper
                    // unchecked.
                    if (vl.Status == 0)
                    {
                        lstView.Items.Clear();
                        lstView.Columns.Clear();
                        // A wider 130-pixel column fits the longer header; each returned id
                        // becomes a row that Get SR can read.
                        AddHeader("ServiceRequest Id", 130);
                        foreach (var item in vl.Value)
                        {
                            ListViewItem view = new ListViewItem(item);
                            lstView.Items.Add(view);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
            finally
            {
                btnSRSearch.Enabled = true;
            }

        }

        private void btnGetWOByTempId_Click(object sender, EventArgs e)
        {

        }

        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }


    }
}
