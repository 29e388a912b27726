using Zallenix.Core.Extensions;
using System;
using System.Windows.Forms;

namespace Zallenix.Transfer
{
	/// <summary>
	/// Inherited by all transfer classes.
	/// </summary>
	public partial class TransferParent 
	{
		/// <summary>
		/// Source database containing data to be migrated.
		/// </summary>
		protected TransferDatasource _source;

		/// <summary>
		/// Destination database receiving migrated data.
		/// </summary>
		protected TransferDatasource _destination;

		/// <summary>
		/// Parameters indicating how the transfer should be managed.
		/// </summary>
		protected TransferParameters _transferParameters;

		/// <summary>
		/// When this object is instantiated for the 1st time, the state
		/// dialog is setup.  Otherwise, the object is called by another
		/// XTransfer object, therefore, this dialog has already been
		/// created and shouldn't be disposed or created again.
		/// </summary>
		protected static TransferStateDlg _statusDialog;

		/// <summary>
		/// Provides access to the parameters which guided this transfer
		/// </summary>		
		public TransferParameters Parameters { 
			get 
			{ 
			    return _transferParameters;
			}
		}
		
		/// <summary>
		/// Holds messages from database transfers.  Can be displayed to the user
		/// </summary>
		protected TransferLog _transferLog = new TransferLog();
		
		/// <summary>
		/// Stores the state of the cursor (hourglass or standard pointer) that 
		/// existed before switching it to an hourglass at the beginning of a transfer.
		/// </summary>
		protected Cursor _previousCursor;

		/// <summary>
		/// Constructor
		/// </summary>
		public TransferParent( 
			TransferDatasource inSource, 
			TransferDatasource inDestination,
			TransferParameters inParameters )
		{
			this._source = inSource;
			this._destination = inDestination;
			this._transferParameters = inParameters;
			// The cursor is saved before switching to the wait cursor so the finalizer can restore
			// it. Only this constructor sets it; copies made with the copy constructor leave it
			// null and never touch the cursor.
			this._previousCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

		}
		
		/// <summary>
		/// Copy Contructor, called when a method is called from another
		/// Transfer object.
		/// </summary>
		/// <param name="inParent">Object being copied off of</param>
		protected TransferParent(TransferParent inParent)
		{
			// Child transfer objects share the parent's datasources, parameters and log, so
			// messages written by a child show up in the parent's log. The status dialog is static
			// and is shared as well.
			_source = inParent._source;
			_destination = inParent._destination;
			_transferParameters = inParent._transferParameters;
			_transferLog = inParent._transferLog;
		}
		
		/// <summary>
		/// Destructor.
		/// </summary>
		~TransferParent()
		{
		    // This runs on the finalizer thread at an unpredictable time after collection, not
		    // when the transfer ends.
		    if ( this._previousCursor != null)
		    {
		        Cursor.Current = this._previousCursor;
		    }
		}
		
		/// <summary>
		/// Shows an overall status messages to the user.
		/// </summary>
		protected void ShowOverallStatusMessage(string inMessage)
		{
			SetupStatusDialog();
			_statusDialog.OverallText = inMessage;
			// DoEvents repaints the dialog and processes its Cancel buttons; without it,
			// CheckForCancel would never see a click made during a long transfer.
			Application.DoEvents();

			// Every status update is also a cancel point, so a status call can throw
			// TransferCancelException or TransferCancelAllException.
			CheckForCancel();
		}

		/// <summary>
		/// Shows an item status messages to the user.
		/// </summary>
		protected void ShowItemStatusMessage(string inMessage)
		{
			SetupStatusDialog();
			_statusDialog.ItemText = inMessage;
			Application.DoEvents();

			CheckForCancel();
		}

		/// <summary>
		/// Setup the status dialog.
		/// </summary>
		protected void SetupStatusDialog()
		{
			// Recreated if the user closed it, because a disposed form cannot be shown again.
			if (_statusDialog == null || _statusDialog.IsDisposed == true )
			{
				_statusDialog = new TransferStateDlg();
			}

			// Show is called every time because HideStatus may have hidden the dialog for a merge
			// dialog.
			_statusDialog.Show();
		}

		/// <summary>
		/// Checks for cancel.
		/// </summary>
		protected void CheckForCancel()
		{
			// No dialog means no user cancel request can exist yet.
			if (_statusDialog == null)
			{
				return;
			}

			TransferStateDlg.TransferStatus transferStatus = _statusDialog.GetTransferStatus();
			if ( transferStatus == TransferStateDlg.TransferStatus.CANCEL )
			{
				throw new TransferCancelException();
			}	
			else if ( transferStatus == TransferStateDlg.TransferStatus.CANCELALL )
			{
				throw new TransferCancelAllException();
			}
		}

		#region SingleRowTableContrast

		/// <summary>
		/// Gets a SingleRowTableContrast of the source and destination rows.
		/// </summary>
		public SingleRowTableContrast GetSingleRowTableContrast(string inTableName, string inKey)
		{
			// The same string serves as the where clause for both the source and the destination
			// query.
			return GetSingleRowTableContrast(inTableName, inKey, inKey);
		}

		/// <summary>
		/// Gets a SingleRowTableContrast of the source and destination rows.
		/// </summary>
		public SingleRowTableContrast GetSingleRowTableContrast(string inTableName, string inSourceWhereClause, string inDestinationWhereClause)
		{
			string message = "Transferring table " + inTableName;
			ShowItemStatusMessage(message);
			SingleRowTableContrast tableContrast = new SingleRowTableContrast(_source, _destination, this._transferLog);
			tableContrast.Load(inTableName, inSourceWhereClause, inDestinationWhereClause);
			return tableContrast;
		}


		/// <summary>
		/// Gets a SingleRowTableContrast of the source and destination rows.
		/// Data in any CLOB/BLOB columns will not be loaded.
		/// </summary>
		public SingleRowTableContrast GetSingleRowTableContrastWithLOBs(string inTableName, string inKey)
		{
			return GetSingleRowTableContrastWithLOBs(inTableName, inKey, inKey);
		}

		/// <summary>
		/// Gets a SingleRowTableContrast of the source and destination rows.
		/// Data in any CLOB/BLOB columns will not be loaded.
		/// </summary>
		public SingleRowTableContrast GetSingleRowTableContrastWithLOBs(string inTableName, string inSourceWhereClause, string inDestinationWhereClause)
		{
			string message = "Transferring table " + inTableName;
			ShowItemStatusMessage(message);
			SingleRowTableContrast tableContrast = new SingleRowTableContrast(_source, _destination, this._transferLog);
			// Despite the method name, this sets DontLoadLobs, so LOB column data is skipped.
			tableContrast.DontLoadLobs = true;
			tableContrast.Load(inTableName, inSourceWhereClause, inDestinationWhereClause);
			return tableContrast;
		}

		/// <summary>
		/// Gets a SingleRowTableContrast of the source and destination rows.
		/// </summary>
		public SingleRowTableContrast GetSingleRowTableContrastNatl(string inNatlTableName, string inTableName, string inKey)
		{
			return GetSingleRowTableContrastNatl(inNatlTableName, inTableName, inKey, inKey);
		}
		
		/// <summary>
		/// Gets a SingleRowTableContrast of the source and destination rows.
		/// </summary>
		public SingleRowTableContrast GetSingleRowTableContrastNatl(string inNatlTableName, string inTableName, string inSourceWhereClause, string inDestinationWhereClause)
		{
			string message = "Transferring table " + inNatlTableName + " to " + inTableName;
			ShowItemStatusMessage(message);
			SingleRowTableContrast tableContrast = new SingleRowTableContrast(_source, _destination, this._transferLog);
			tableContrast.LoadNatl(inNatlTableName, inTableName, inSourceWhereClause, inDestinationWhereClause);
			return tableContrast;
		}
		
		#endregion SingleRowTableContrast

		#region MultipleRowTableContrast

		/// <summary>
		/// A single key string serves as the where clause for both databases.
		/// </summary>
		public MultipleRowTableContrast GetMultipleRowTableContrast(string inTableName, string inKey)
		{
			return GetMultipleRowTableContrast(inTableName, inKey, inKey);
		}

		public MultipleRowTableContrast GetMultipleRowTableContrast(string inTableName, string inSourceWhereClause, string inDestinationWhereClause)
		{
			string message = "Transferring table " + inTableName;
			ShowItemStatusMessage(message);
			MultipleRowTableContrast tableContrast = new MultipleRowTableContrast(_source, _destination, this._transferLog);
            tableContrast.Load(inTableName, inSourceWhereClause, inDestinationWhereClause);
			return tableContrast;
		}
		#endregion MultipleRowTableContrast

		#region MergeDialogs

        public void ShowSingleRowMergeDlgIfApplicable(SingleRowTableContrast.TransferRowInfo contrast)
        {
            ShowSingleRowMergeDlgIfApplicable(contrast, null);
        }

		/// <summary>
		/// Opens a merge dialog only when the destination already has a differing row the user can
		/// act on. Returns without a dialog when there is nothing to decide, and throws
		/// TransferCancelException if the user does not press OK.
		/// </summary>
		public void ShowSingleRowMergeDlgIfApplicable(SingleRowTableContrast.TransferRowInfo contrast, string dialogTitle)
		{
			// This check comes first, so static tables going into SQL Server never get a dialog,
			// whatever the other settings are.
			if (contrast.TableContrast.MetaTable.IsStatic && contrast.TableContrast.Destination.Database.DatabaseType == Zallenix.Db.DatabaseTypes.SQLServer)
			{
				// If we are transferring data into SQLServer,
				// bypass static tables as they have different defaults.
				return;
			}

			// With AlwaysUseSource the row contrast keeps whatever field choices it already has,
			// and no prompt is shown.
			if (_transferParameters.AlwaysUseSource == true)
			{
				return;
			}

			if (contrast.DestinationEmpty)
			{
				return;
			}

			if (contrast.Same)
			{
				return;
			}

			if (contrast.IsAllFieldsLocked())
			{
				return;
			}

			// Fields the user cannot see, or that already match, leave nothing to choose between.
			if (contrast.IsAllFieldsHiddenOrSame())
			{
				return;
			}

			// About to show a dialog. Hide the transfer state dialog so the
			// dialog appears on top of the state dialog if this is not the first transfer.
			HideStatus();

			using (SingleRowMergeDlg singleRowMergeDlg = new SingleRowMergeDlg(contrast))
			{
				if (dialogTitle != null) {
					singleRowMergeDlg.Text = dialogTitle;
				}
				// Any result other than OK, including closing the window, cancels the transfer.
				if (singleRowMergeDlg.ShowDialog() != DialogResult.OK)
				{
					throw (new TransferCancelException());
				}
			}
		}


		/// <summary>
		/// Unlike the single-row version, this does not check whether the rows are the same; any
		/// non-empty source and destination produce a dialog.
		/// </summary>
		public void ShowMultipleRowMergeDlgIfApplicable(MultipleRowTableContrast contrast)
		{
			if (contrast.MetaTable.IsStatic && contrast.Destination.Database.DatabaseType == Zallenix.Db.DatabaseTypes.SQLServer)
			{
				// If we are transferring data into SQLServer,
				// bypass static tables as they have different defaults.
				return;
			}

			if ( this._transferParameters.AlwaysUseSource == true)
			{
				return;
			}

			if (contrast.SourceEmpty)
			{
				return;
			}

			if (contrast.DestinationEmpty)
			{
				return;
			}


			// About to show a dialog. Hide the transfer state dialog so the
			// dialog appears on top of the state dialog if this is not the first transfer.
			HideStatus();

			using (MultipleRowMergeDlg multipleRowMergeDlg = new MultipleRowMergeDlg(contrast))
			{
				if (multipleRowMergeDlg.ShowDialog() != DialogResult.OK)
				{
					throw (new TransferCancelException());
				}
			}

		}

		/// <summary>
		/// Settles one text field. Empty source keeps the destination text, or marks the field same
		/// if both are empty. Empty destination takes the source. Text that matches after RTF
		/// conversion is marked same. Only real differences reach the dialog.
		/// </summary>
		public void ShowTextMergeDlgIfApplicable(SingleRowTableContrast.TransferRowInfo row, string fieldName, string title)
		{
			string srcFieldValue = row.GetSourceValue(fieldName);
			string dstFieldValue = row.GetDestinationValue(fieldName);
			// This assumes GetSourceValue and GetDestinationValue return non-null strings, since
			// Length is read without a null check.
			if (srcFieldValue.Length == 0 ) 
			{
				if (row.DestinationEmpty || dstFieldValue.Length == 0 ) 
				{
					row.SetFieldSame(fieldName);
				}
				else
				{
					row.UseDestination(fieldName);
				}
				return;
			}
			else if (row.DestinationEmpty || dstFieldValue.Length == 0)
			{
				row.UseSource(fieldName);
				return;
			}
			if (srcFieldValue.Length > 0) 
			{
				// The text fields contain the same text in different formats, suppress down to one.
				string srcFieldValueRTF = null;
				string dstFieldValueRTF = null;
				// Both values are converted to RTF so the same text stored as plain text and as
				// RTF compares equal. For example, "abc" and an RTF document containing abc should
				// both produce the same AsRTF output.
				using (Zallenix.WordProcessing.FormattedString sourceText = new Zallenix.WordProcessing.FormattedString(srcFieldValue))
				using (Zallenix.WordProcessing.FormattedString destinationText = new Zallenix.WordProcessing.FormattedString(dstFieldValue))
				{
					srcFieldValueRTF = sourceText.AsRTF;
					dstFieldValueRTF = destinationText.AsRTF;
				}
				if (string.Equals(srcFieldValueRTF, dstFieldValueRTF, StringComparison.Ordinal))
				{
					row.SetFieldSame(fieldName);
					return;
				}

				// Reaching this point, the text fields are different, pop up a dialog.
				//
				MDField field = row.GetFieldMetadata(fieldName);
				MDTable table = row.TableContrast.MetaTable;

				using (TextMergeDlg textMergeDlg = new TextMergeDlg(field, srcFieldValue, dstFieldValue))
				{
					if ( title == null )
					{
						// The primary key comes from the source row, because the destination row may
						// not yet have one.
						textMergeDlg.Text = string.Format("Merge text for {0} on {1} ({2})", field.ColumnDescription, table.TableDescription, table.GeneratePrimaryKeyStringFromDatarow(row.SourceRow)); 
					}
					else
					{
						textMergeDlg.Text = title; 
					}

					if (textMergeDlg.ShowDialog() != DialogResult.OK)
					{
						throw (new TransferCancelException());
					}

					// The text the user edited in the dialog becomes the merged value.
					row.SetTextMergeValue(fieldName, textMergeDlg.DestinationText);
				}

			}
		}

        public void ShowTextMergeDlgIfApplicable(SingleRowTableContrast.TransferRowInfo row, string fieldName)
        {
            ShowTextMergeDlgIfApplicable(row, fieldName, null);
        }
		#endregion


	}
}
