namespace HotelAndBar_V1.Dataset {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsBillGenerate : global::System.Data.DataSet {

        #region Helper Class
        public partial class BillDataTable : global::System.Data.TypedTableBase<BillRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn TotalPendingColumn {
                get {
                    return this.columnTotalPending;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn OpeningBalColumn {
                get {
                    return this.columnOpeningBal;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn PerPendingAmtColumn {
                get {
                    return this.columnPerPendingAmt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn valpenColumn {
                get {
                    return this.columnvalpen;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn BillConfigIdColumn {
                get {
                    return this.columnBillConfigId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn BillNoIntialColumn {
                get {
                    return this.columnBillNoIntial;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn BankDetailsColumn {
                get {
                    return this.columnBankDetails;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn OpeningBalanceColumn {
                get {
                    return this.columnOpeningBalance;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn PendingAmtColumn {
                get {
                    return this.columnPendingAmt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn PrePendingAmtColumn {
                get {
                    return this.columnPrePendingAmt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn BillDiscount1Column {
                get {
                    return this.columnBillDiscount1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Juridiction1Column {
                get {
                    return this.columnJuridiction1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn PaymentTermsColumn {
                get {
                    return this.columnPaymentTerms;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn BuyerOrderNoColumn {
                get {
                    return this.columnBuyerOrderNo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn OrderDateColumn {
                get {
                    return this.columnOrderDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn DispatchedThroughColumn {
                get {
                    return this.columnDispatchedThrough;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn DestinationColumn {
                get {
                    return this.columnDestination;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn ItemDescColumn {
                get {
                    return this.columnItemDesc;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn StateTypeColumn {
                get {
                    return this.columnStateType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn LogoColumn {
                get {
                    return this.columnLogo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn DiscountSlabColumn {
                get {
                    return this.columnDiscountSlab;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public BillRow this[int index] {
                get {
                    return ((BillRow)(this.Rows[index]));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public event BillRowChangeEventHandler BillRowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public event BillRowChangeEventHandler BillRowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public event BillRowChangeEventHandler BillRowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public event BillRowChangeEventHandler BillRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public void AddBillRow(BillRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public BillRow AddBillRow(string Custname, string Contno, string Custadd, string Gstinnumber, double Totalbillamt, double Billdiscount, double Finalbillamt, double Billpaid, double Billdue, string BankName, string Chequekdtls, double OtherCharges, double RoundOffValue, System.DateTime NxtServieDt, System.DateTime Billdate, string RegID, string CName, string Contactno, string Email, string Caddress, string GSTIN, byte[] image, string Partno, string VehicleNo, string DriverName, double TransPay, string Remark, string Itemname, string HSN, int qty, string UOM, double PricePerUnit, double total, double discount, double taxableAmt, double GSTrate, double GSTamt, int BillId, double TotalAmt, string DiscountPer, string IsOriginialCopy, double OpenBal, string WaterMark, string Juridiction, string StateName, string Bank, string Ifsc, string ACCNo, string Branch, double Discountper1, double Discountamt, string TNC, string BillNo, double TotalPending, double OpeningBal, double PerPendingAmt, double valpen, string BillConfigId, string BillNoIntial, bool BankDetails, bool OpeningBalance, bool PendingAmt, bool PrePendingAmt, bool BillDiscount1, bool Juridiction1, string PaymentTerms, string BuyerOrderNo, System.DateTime OrderDate, string DispatchedThrough, string Destination, string ItemDesc, string StateType, bool Logo, int DiscountSlab) {
                BillRow rowBillRow = ((BillRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        Custname,
                        Contno,
                        Custadd,
                        Gstinnumber,
                        Totalbillamt,
                        Billdiscount,
                        Finalbillamt,
                        Billpaid,
                        Billdue,
                        BankName,
                        Chequekdtls,
                        OtherCharges,
                        RoundOffValue,
                        NxtServieDt,
                        Billdate,
                        RegID,
                        CName,
                        Contactno,
                        Email,
                        Caddress,
                        GSTIN,
                        image,
                        Partno,
                        VehicleNo,
                        DriverName,
                        TransPay,
                        Remark,
                        Itemname,
                        HSN,
                        qty,
                        UOM,
                        PricePerUnit,
                        total,
                        discount,
                        taxableAmt,
                        GSTrate,
                        GSTamt,
                        BillId,
                        TotalAmt,
                        DiscountPer,
                        IsOriginialCopy,
                        OpenBal,
                        WaterMark,
                        Juridiction,
                        StateName,
                        Bank,
                        Ifsc,
                        ACCNo,
                        Branch,
                        Discountper1,
                        Discountamt,
                        TNC,
                        BillNo,
                        TotalPending,
                        OpeningBal,
                        PerPendingAmt,
                        valpen,
                        BillConfigId,
                        BillNoIntial,
                        BankDetails,
                        OpeningBalance,
                        PendingAmt,
                        PrePendingAmt,
                        BillDiscount1,
                        Juridiction1,
                        PaymentTerms,
                        BuyerOrderNo,
                        OrderDate,
                        DispatchedThrough,
                        Destination,
                        ItemDesc,
                        StateType,
                        Logo,
                        DiscountSlab};
                rowBillRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowBillRow);
                return rowBillRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                BillDataTable cln = ((BillDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new BillDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            internal void InitVars() {
                this.columnBillid = base.Columns["Billid"];
                this.columnCustname = base.Columns["Custname"];
                this.columnContno = base.Columns["Contno"];
                this.columnCustadd = base.Columns["Custadd"];
                this.columnGstinnumber = base.Columns["Gstinnumber"];
                this.columnTotalbillamt = base.Columns["Totalbillamt"];
                this.columnBilldiscount = base.Columns["Billdiscount"];
                this.columnFinalbillamt = base.Columns["Finalbillamt"];
                this.columnBillpaid = base.Columns["Billpaid"];
                this.columnBilldue = base.Columns["Billdue"];
                this.columnBankName = base.Columns["BankName"];
                this.columnChequekdtls = base.Columns["Chequekdtls"];
                this.columnOtherCharges = base.Columns["OtherCharges"];
                this.columnRoundOffValue = base.Columns["RoundOffValue"];
                this.columnNxtServieDt = base.Columns["NxtServieDt"];
                this.columnBilldate = base.Columns["Billdate"];
                this.columnRegID = base.Columns["RegID"];
                this.columnCName = base.Columns["CName"];
                this.columnContactno = base.Columns["Contactno"];
                this.columnEmail = base.Columns["Email"];
                this.columnCaddress = base.Columns["Caddress"];
                this.columnGSTIN = base.Columns["GSTIN"];
                this.columnimage = base.Columns["image"];
                this.columnPartno = base.Columns["Partno"];
                this.columnVehicleNo = base.Columns["VehicleNo"];
                this.columnDriverName = base.Columns["DriverName"];
                this.columnTransPay = base.Columns["TransPay"];
                this.columnRemark = base.Columns["Remark"];
                this.columnItemname = base.Columns["Itemname"];
                this.columnHSN = base.Columns["HSN"];
                this.columnqty = base.Columns["qty"];
                this.columnUOM = base.Columns["UOM"];
                this.columnPricePerUnit = base.Columns["PricePerUnit"];
                this.columntotal = base.Columns["total"];
                this.columndiscount = base.Columns["discount"];
                this.columntaxableAmt = base.Columns["taxableAmt"];
                this.columnGSTrate = base.Columns["GSTrate"];
                this.columnGSTamt = base.Columns["GSTamt"];
                this.columnBillId = base.Columns["BillId"];
                this.columnTotalAmt = base.Columns["TotalAmt"];
                this.columnDiscountPer = base.Columns["DiscountPer"];
                this.columnIsOriginialCopy = base.Columns["IsOriginialCopy"];
                this.columnOpenBal = base.Columns["OpenBal"];
                this.columnWaterMark = base.Columns["WaterMark"];
                this.columnJuridiction = base.Columns["Juridiction"];
                this.columnStateName = base.Columns["StateName"];
                this.columnBank = base.Columns["Bank"];
                this.columnIfsc = base.Columns["Ifsc"];
                this.columnACCNo = base.Columns["ACCNo"];
                this.columnBranch = base.Columns["Branch"];
                this.columnDiscountper = base.Columns["Discountper"];
                this.columnDiscountamt = base.Columns["Discountamt"];
                this.columnTNC = base.Columns["TNC"];
                this.columnBillNo = base.Columns["BillNo"];
                this.columnTotalPending = base.Columns["TotalPending"];
                this.columnOpeningBal = base.Columns["OpeningBal"];
                this.columnPerPendingAmt = base.Columns["PerPendingAmt"];
                this.columnvalpen = base.Columns["valpen"];
                this.columnBillConfigId = base.Columns["BillConfigId"];
                this.columnBillNoIntial = base.Columns["BillNoIntial"];
                this.columnBankDetails = base.Columns["BankDetails"];
                this.columnOpeningBalance = base.Columns["OpeningBalance"];
                this.columnPendingAmt = base.Columns["PendingAmt"];
                this.columnPrePendingAmt = base.Columns["PrePendingAmt"];
                this.columnBillDiscount1 = base.Columns["BillDiscount1"];
                this.columnJuridiction1 = base.Columns["Juridiction1"];
                this.columnPaymentTerms = base.Columns["PaymentTerms"];
                this.columnBuyerOrderNo = base.Columns["BuyerOrderNo"];
                this.columnOrderDate = base.Columns["OrderDate"];
                this.columnDispatchedThrough = base.Columns["DispatchedThrough"];
                this.columnDestination = base.Columns["Destination"];
                this.columnItemDesc = base.Columns["ItemDesc"];
                this.columnStateType = base.Columns["StateType"];
                this.columnLogo = base.Columns["Logo"];
                this.columnDiscountSlab = base.Columns["DiscountSlab"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            private void InitClass() {
                this.columnBillid = new global::System.Data.DataColumn("Billid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillid);
                this.columnCustname = new global::System.Data.DataColumn("Custname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustname);
                this.columnContno = new global::System.Data.DataColumn("Contno", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContno);
                this.columnCustadd = new global::System.Data.DataColumn("Custadd", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustadd);
                this.columnGstinnumber = new global::System.Data.DataColumn("Gstinnumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGstinnumber);
                this.columnTotalbillamt = new global::System.Data.DataColumn("Totalbillamt", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotalbillamt);
                this.columnBilldiscount = new global::System.Data.DataColumn("Billdiscount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBilldiscount);
                this.columnFinalbillamt = new global::System.Data.DataColumn("Finalbillamt", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFinalbillamt);
                this.columnBillpaid = new global::System.Data.DataColumn("Billpaid", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillpaid);
                this.columnBilldue = new global::System.Data.DataColumn("Billdue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBilldue);
                this.columnBankName = new global::System.Data.DataColumn("BankName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBankName);
                this.columnChequekdtls = new global::System.Data.DataColumn("Chequekdtls", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChequekdtls);
                this.columnOtherCharges = new global::System.Data.DataColumn("OtherCharges", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOtherCharges);
                this.columnRoundOffValue = new global::System.Data.DataColumn("RoundOffValue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRoundOffValue);
                this.columnNxtServieDt = new global::System.Data.DataColumn("NxtServieDt", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNxtServieDt);
                this.columnBilldate = new global::System.Data.DataColumn("Billdate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBilldate);
                this.columnRegID = new global::System.Data.DataColumn("RegID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRegID);
                this.columnCName = new global::System.Data.DataColumn("CName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCName);
                this.columnContactno = new global::System.Data.DataColumn("Contactno", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContactno);
                this.columnEmail = new global::System.Data.DataColumn("Email", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmail);
                this.columnCaddress = new global::System.Data.DataColumn("Caddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCaddress);
                this.columnGSTIN = new global::System.Data.DataColumn("GSTIN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGSTIN);
                this.columnimage = new global::System.Data.DataColumn("image", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnimage);
                this.columnPartno = new global::System.Data.DataColumn("Partno", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPartno);
                this.columnVehicleNo = new global::System.Data.DataColumn("VehicleNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVehicleNo);
                this.columnDriverName = new global::System.Data.DataColumn("DriverName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDriverName);
                this.columnTransPay = new global::System.Data.DataColumn("TransPay", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransPay);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.columnItemname = new global::System.Data.DataColumn("Itemname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemname);
                this.columnHSN = new global::System.Data.DataColumn("HSN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHSN);
                this.columnqty = new global::System.Data.DataColumn("qty", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnqty);
                this.columnUOM = new global::System.Data.DataColumn("UOM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUOM);
                this.columnPricePerUnit = new global::System.Data.DataColumn("PricePerUnit", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPricePerUnit);
                this.columntotal = new global::System.Data.DataColumn("total", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntotal);
                this.columndiscount = new global::System.Data.DataColumn("discount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndiscount);
                this.columntaxableAmt = new global::System.Data.DataColumn("taxableAmt", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntaxableAmt);
                this.columnGSTrate = new global::System.Data.DataColumn("GSTrate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGSTrate);
                this.columnGSTamt = new global::System.Data.DataColumn("GSTamt", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGSTamt);
                this.columnBillId = new global::System.Data.DataColumn("BillId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillId);
                this.columnTotalAmt = new global::System.Data.DataColumn("TotalAmt", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotalAmt);
                this.columnDiscountPer = new global::System.Data.DataColumn("DiscountPer", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiscountPer);
                this.columnIsOriginialCopy = new global::System.Data.DataColumn("IsOriginialCopy", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsOriginialCopy);
                this.columnOpenBal = new global::System.Data.DataColumn("OpenBal", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpenBal);
                this.columnWaterMark = new global::System.Data.DataColumn("WaterMark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWaterMark);
                this.columnJuridiction = new global::System.Data.DataColumn("Juridiction", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJuridiction);
                this.columnStateName = new global::System.Data.DataColumn("StateName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStateName);
                this.columnBank = new global::System.Data.DataColumn("Bank", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBank);
                this.columnIfsc = new global::System.Data.DataColumn("Ifsc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIfsc);
                this.columnACCNo = new global::System.Data.DataColumn("ACCNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCNo);
                this.columnBranch = new global::System.Data.DataColumn("Branch", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBranch);
                this.columnDiscountper = new global::System.Data.DataColumn("Discountper", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiscountper);
                this.columnDiscountamt = new global::System.Data.DataColumn("Discountamt", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiscountamt);
                this.columnTNC = new global::System.Data.DataColumn("TNC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTNC);
                this.columnBillNo = new global::System.Data.DataColumn("BillNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillNo);
                this.columnTotalPending = new global::System.Data.DataColumn("TotalPending", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotalPending);
                this.columnOpeningBal = new global::System.Data.DataColumn("OpeningBal", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpeningBal);
                this.columnPerPendingAmt = new global::System.Data.DataColumn("PerPendingAmt", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPerPendingAmt);
                this.columnvalpen = new global::System.Data.DataColumn("valpen", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnvalpen);
                this.columnBillConfigId = new global::System.Data.DataColumn("BillConfigId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillConfigId);
                this.columnBillNoIntial = new global::System.Data.DataColumn("BillNoIntial", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillNoIntial);
                this.columnBankDetails = new global::System.Data.DataColumn("BankDetails", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBankDetails);
                this.columnOpeningBalance = new global::System.Data.DataColumn("OpeningBalance", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpeningBalance);
                this.columnPendingAmt = new global::System.Data.DataColumn("PendingAmt", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPendingAmt);
                this.columnPrePendingAmt = new global::System.Data.DataColumn("PrePendingAmt", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrePendingAmt);
                this.columnBillDiscount1 = new global::System.Data.DataColumn("BillDiscount1", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillDiscount1);
                this.columnJuridiction1 = new global::System.Data.DataColumn("Juridiction1", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJuridiction1);
                this.columnPaymentTerms = new global::System.Data.DataColumn("PaymentTerms", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaymentTerms);
                this.columnBuyerOrderNo = new global::System.Data.DataColumn("BuyerOrderNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBuyerOrderNo);
                this.columnOrderDate = new global::System.Data.DataColumn("OrderDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrderDate);
                this.columnDispatchedThrough = new global::System.Data.DataColumn("DispatchedThrough", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDispatchedThrough);
                this.columnDestination = new global::System.Data.DataColumn("Destination", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDestination);
                this.columnItemDesc = new global::System.Data.DataColumn("ItemDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemDesc);
                this.columnStateType = new global::System.Data.DataColumn("StateType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStateType);
                this.columnLogo = new global::System.Data.DataColumn("Logo", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLogo);
                this.columnDiscountSlab = new global::System.Data.DataColumn("DiscountSlab", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiscountSlab);
                this.columnBillid.AutoIncrement = true;
                this.columnBillid.AutoIncrementSeed = -1;
                this.columnBillid.AutoIncrementStep = -1;
                this.columnBillid.AllowDBNull = false;
                this.columnBillid.ReadOnly = true;
                this.columnCustname.MaxLength = 150;
                this.columnContno.MaxLength = 10;
                this.columnCustadd.MaxLength = 250;
                this.columnBankName.MaxLength = 150;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public BillRow NewBillRow() {
                return ((BillRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new BillRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(BillRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.BillRowChanged != null)) {
                    this.BillRowChanged(this, new BillRowChangeEvent(((BillRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.BillRowChanging != null)) {
                    this.BillRowChanging(this, new BillRowChangeEvent(((BillRow)(e.Row)), e.Action));
                }
            }
        }
        #endregion
    }
}
