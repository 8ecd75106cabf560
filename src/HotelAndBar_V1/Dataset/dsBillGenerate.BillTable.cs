/*
 * Declares the Bill table of the typed dataset dsBillGenerate, along with its row type and its
 * row-change event. The table keeps one DataColumn field for each bill, customer, company, item
 * and tax column. Its constructor names the table "Bill" and calls InitClass between BeginInit and
 * EndInit. BillRow can only be created through a DataRowBuilder. BillRowChangeEvent passes the
 * affected BillRow and its DataRowAction to handlers of type BillRowChangeEventHandler.
 */
namespace HotelAndBar_V1.Dataset {
    
    // The parts of the typed dataset that dsBillGenerate.Designer.cs needs and lacks: the row type, its change
    // event, the column fields and the table's constructor. Nothing uses dsBillGenerate.
    public partial class dsBillGenerate {
        
        /// <summary>
        /// Signature for handlers of Bill row changes; the sender is the raising object and e
        /// carries the row and the action.
        /// </summary>
        public delegate void BillRowChangeEventHandler(object sender, BillRowChangeEvent e);
        
        public partial class BillDataTable {
            
            /// <summary>
            /// One field per column of the Bill table, kept so that the typed table can reach each
            /// column without a name lookup. Names are used exactly as written, including pairs
            /// that differ only in letter case.
            /// </summary>
            private global::System.Data.DataColumn columnBillid;
            private global::System.Data.DataColumn columnCustname;
            private global::System.Data.DataColumn columnContno;
            private global::System.Data.DataColumn columnCustadd;
            private global::System.Data.DataColumn columnGstinnumber;
            private global::System.Data.DataColumn columnTotalbillamt;
            private global::System.Data.DataColumn columnBilldiscount;
            private global::System.Data.DataColumn columnFinalbillamt;
            private global::System.Data.DataColumn columnBillpaid;
            private global::System.Data.DataColumn columnBilldue;
            private global::System.Data.DataColumn columnBankName;
            private global::System.Data.DataColumn columnChequekdtls;
            private global::System.Data.DataColumn columnOtherCharges;
            private global::System.Data.DataColumn columnRoundOffValue;
            private global::System.Data.DataColumn columnNxtServieDt;
            private global::System.Data.DataColumn columnBilldate;
            private global::System.Data.DataColumn columnRegID;
            private global::System.Data.DataColumn columnCName;
            private global::System.Data.DataColumn columnContactno;
            private global::System.Data.DataColumn columnEmail;
            private global::System.Data.DataColumn columnCaddress;
            private global::System.Data.DataColumn columnGSTIN;
            private global::System.Data.DataColumn columnimage;
            private global::System.Data.DataColumn columnPartno;
            private global::System.Data.DataColumn columnVehicleNo;
            private global::System.Data.DataColumn columnDriverName;
            private global::System.Data.DataColumn columnTransPay;
            private global::System.Data.DataColumn columnRemark;
            private global::System.Data.DataColumn columnItemname;
            private global::System.Data.DataColumn columnHSN;
            private global::System.Data.DataColumn columnqty;
            private global::System.Data.DataColumn columnUOM;
            private global::System.Data.DataColumn columnPricePerUnit;
            private global::System.Data.DataColumn columntotal;
            private global::System.Data.DataColumn columndiscount;
            private global::System.Data.DataColumn columntaxableAmt;
            private global::System.Data.DataColumn columnGSTrate;
            private global::System.Data.DataColumn columnGSTamt;
            private global::System.Data.DataColumn columnBillId;
            private global::System.Data.DataColumn columnTotalAmt;
            private global::System.Data.DataColumn columnDiscountPer;
            private global::System.Data.DataColumn columnIsOriginialCopy;
            private global::System.Data.DataColumn columnOpenBal;
            private global::System.Data.DataColumn columnWaterMark;
            private global::System.Data.DataColumn columnJuridiction;
            private global::System.Data.DataColumn columnStateName;
            private global::System.Data.DataColumn columnBank;
            private global::System.Data.DataColumn columnIfsc;
            private global::System.Data.DataColumn columnACCNo;
            private global::System.Data.DataColumn columnBranch;
            private global::System.Data.DataColumn columnDiscountper;
            private global::System.Data.DataColumn columnDiscountamt;
            private global::System.Data.DataColumn columnTNC;
            private global::System.Data.DataColumn columnBillNo;
            private global::System.Data.DataColumn columnTotalPending;
            private global::System.Data.DataColumn columnOpeningBal;
            private global::System.Data.DataColumn columnPerPendingAmt;
            private global::System.Data.DataColumn columnvalpen;
            private global::System.Data.DataColumn columnBillConfigId;
            private global::System.Data.DataColumn columnBillNoIntial;
            private global::System.Data.DataColumn columnBankDetails;
            private global::System.Data.DataColumn columnOpeningBalance;
            private global::System.Data.DataColumn columnPendingAmt;
            private global::System.Data.DataColumn columnPrePendingAmt;
            private global::System.Data.DataColumn columnBillDiscount1;
            private global::System.Data.DataColumn columnJuridiction1;
            private global::System.Data.DataColumn columnPaymentTerms;
            private global::System.Data.DataColumn columnBuyerOrderNo;
            private global::System.Data.DataColumn columnOrderDate;
            private global::System.Data.DataColumn columnDispatchedThrough;
            private global::System.Data.DataColumn columnDestination;
            private global::System.Data.DataColumn columnItemDesc;
            private global::System.Data.DataColumn columnStateType;
            private global::System.Data.DataColumn columnLogo;
            private global::System.Data.DataColumn columnDiscountSlab;
            
            /// <summary>
            /// The table name "Bill" is set before initialization. BeginInit and EndInit bracket
            /// InitClass, so work that waits on initialization runs only once EndInit is reached.
            /// </summary>
            public BillDataTable() {
                this.TableName = "Bill";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
        }
        
        public partial class BillRow : global::System.Data.DataRow {
            
            /// <summary>
            /// DataRowBuilder has no public constructor, so BillRow instances come only from the
            /// table's own row creation, never directly from callers.
            /// </summary>
            internal BillRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        /// Immutable event data: the row and the action are fixed at construction and exposed only
        /// through getters.
        /// </summary>
        public class BillRowChangeEvent : global::System.EventArgs {
            
            private BillRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores the row and the action exactly as given; a null row is not checked here.
            /// </summary>
            public BillRowChangeEvent(BillRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public BillRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
