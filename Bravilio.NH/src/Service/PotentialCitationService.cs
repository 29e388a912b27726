/*
 * Keeps a client-side cache of potential citation tags, keyed and sorted by tag id, and keeps it
 * in step with the server. LoadTags replaces the whole cache from the server, then BuildTagTree
 * links moved tags to their targets. SaveTag and SaveResident each send one change and fold the
 * citations the server returns into the existing models, so anyone holding those models sees the
 * update. The survey category array from the last successful load is kept for building models for
 * tags that first appear in a save response; the remaining methods only read the cache.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Bravilio.NH.Model;
using Bravilio.NH.PotentialCitationServiceReference;

namespace Bravilio.NH.Service
{
	public class PotentialCitationService : IPotentialCitationService, IDisposable
	{
		#region "Member Data"
		private PotentialCitationPortClient potentialCitationPortClient = new PotentialCitationPortClient();
		/// <summary>
		/// Maps tag id to its model; it stays empty until a successful LoadTags.
		/// </summary>
		protected SortedDictionary<String, PotentialCitationTagModel> _tagList = new SortedDictionary<string,PotentialCitationTagModel>();
        /// <summary>
        /// Set only by a successful LoadTags and then handed to each model that SaveTag creates for
        /// a tag not already cached.
        /// </summary>
        protected PotentialCitationServiceReference.SurveyCategory[] _surveySurvCatArray;
		#endregion



		#region "C'tor/Dispose/D'tor"
		public PotentialCitationService()
		{
		}



		/// <summary>
		///		Deterministic routine to release unmanaged resources referenced by this object.
		/// </summary>
		~PotentialCitationService()
		{
			Dispose(false);
		}



		/// <summary>
		///		Deterministic routine to release unmanaged resources referenced by this object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);

			// Prevent Finalize from being called directly.
			GC.SuppressFinalize(this);
		}



		/// <summary>
		///		Deterministic routine to release unmanaged resources referenced by this object.
		/// </summary>
		/// <param name="inDisposing">
		///		If set to <b>true</b> resources are being released by the Dispose() method; anything
		///		else by a call to the destructor (Finalize()).
		///	</param>
		protected virtual void Dispose(bool inDisposing)
		{
			if (inDisposing)
			{
				// Dispose our other managed objects.
				try
				{
					potentialCitationPortClient.Close();
				}
				catch
				{
					potentialCitationPortClient.Abort();
				}
				potentialCitationPortClient = null;
			}
		}
		#endregion



		#region "Public Methods"
		public void LoadTags()
		{
			GetPotentialCitationsRequest soapRequest = new GetPotentialCitationsRequest();
			soapRequest.eventId = App.EventId;
			soapRequest.staffId = App.StaffId;
			soapRequest.performValidation = true;
			GetPotentialCitationsResponse soapResponse = potentialCitationPortClient.GetPotentialCitations(soapRequest);

			// It's possible that during initial startup it is possible that our
			// request can fail, that it does fail in that circumstance should
			// not cause the app to crash or other unexpected behavior in NSSRVY.
			// If it does fail, you can count on the next attempt to load the data
			// or widget to succeed.
			if (soapResponse.success == false) return;

			// A fresh dictionary replaces the old one, so tags absent from this response
			// disappear; a duplicate tagId in the response makes Add throw.
			_tagList = new SortedDictionary<string, PotentialCitationTagModel>();
			if (soapResponse.potentialCitationList != null)
			{
				foreach (PotentialCitation tag in soapResponse.potentialCitationList)
				{
					_tagList.Add(tag.tagId, new PotentialCitationTagModel(tag, soapResponse.survCatForSurvey));
				}
			}

			this.BuildTagTree();
			// Stored after the tree is built; the models created above already received the same
			// array directly from the response.
			this._surveySurvCatArray = soapResponse.survCatForSurvey;
		}



		public ObservableCollection<PotentialCitationTagModel> GetTags()
		{
			ObservableCollection<PotentialCitationTagModel> ret = new ObservableCollection<PotentialCitationTagModel>();
			// Moved tags are left out, so a moved tag never appears at the top level even when its
			// target was not found. The rest come in tag id order, in a new collection whose items
			// are the cached models themselves.
			foreach (PotentialCitationTagModel pc in _tagList.Values)
			{
				if (pc.IsTagMoved == false)
				{
					ret.Add(pc);
				}
			}

			return ret;
		}



		public void SaveTag(PotentialCitationTagModel inTag)
		{
			SavePotentialCitationRequest soapRequest = new SavePotentialCitationRequest();
			soapRequest.PotentialCitation = inTag.SOAPTag;
			soapRequest.staffId = App.StaffId;
			SavePotentialCitationResponse soapResponse = potentialCitationPortClient.SavePotentialCitation(soapRequest);
			// A failed save changes nothing in the cache and raises no error.
			if (soapResponse.success == true)
			{
				if (soapResponse.ModifiedPotentialCitations != null)
				{
					foreach (PotentialCitation tagSoap in soapResponse.ModifiedPotentialCitations)
					{
						if (_tagList.ContainsKey(tagSoap.tagId))
						{
							// Existing models are updated in place rather than replaced, so
							// references held elsewhere stay valid.
							_tagList[tagSoap.tagId].SOAPTag = tagSoap;
						}
						else
						{
							_tagList.Add(tagSoap.tagId, new PotentialCitationTagModel(tagSoap, this._surveySurvCatArray));
						}
					}
				}

				if (soapResponse.RemovedPotentialCitations != null)
				{
					foreach (PotentialCitation tagSoap in soapResponse.RemovedPotentialCitations)
					{
						// Removing an id that is not cached has no effect.
						_tagList.Remove(tagSoap.tagId);
					}
				}
			}
		}



		public void SaveResident(PotentialCitationResidentModel inResident)
		{
			//ignore null requests.
			if (inResident == null)
				return;

			//Save to the database
			UpdateResponseTagRequest soapRequest = new UpdateResponseTagRequest();
			soapRequest.staffId = App.StaffId;
			soapRequest.ResponseTags = inResident.SOAPResident;
			UpdateResponseTagResponse soapResponse = potentialCitationPortClient.UpdateResponseTag(soapRequest);
			if (soapResponse.success == true)
			{
				//Update our shared data
				inResident.SOAPResident = soapResponse.ResponseTag;
				if (soapResponse.potentialCitation != null)
				{
					// The returned citation only refreshes a tag already in the cache; it is never
					// added here.
					if (_tagList.ContainsKey(soapResponse.potentialCitation.tagId))
					{
						_tagList[soapResponse.potentialCitation.tagId].SOAPTag = soapResponse.potentialCitation;
					}
				}
			}
		}
		#endregion



		#region "Public Methods - Shared Logic"
		
		/// <summary>
		/// Builds the tag tree for this facility. It walks all tags looking for any that have been contested as
		/// not-citeable, or tags stating reason to have been moved. When a moved code is discovered it looks
		/// for the target code in which to move it to.
		/// </summary>
		public void BuildTagTree()
		{
			//Pass one.
			//Look for all codes which are contested as not citable, and address them.
			foreach(PotentialCitationTagModel tag in this._tagList.Values)
			{
				if (tag.IsTagMoved == true)
				{
					// A moved tag is attached to the tag named by its ReasonNotCitedTag only when
					// that tag is cached. Otherwise it stays detached and, through GetTags,
					// hidden.
					if (this._tagList.ContainsKey(tag.ReasonNotCitedTag) == true)
					{
						this._tagList[tag.ReasonNotCitedTag].AddMovedTag(tag);
					}
				}
			}

			//Pass two
			//Now spin back through and clear the move flags if the tree contains no moved codes.
			foreach (PotentialCitationTagModel tag in this._tagList.Values)
			{
				if (tag.IsParentToMovedTag == true)
				{
					tag.CleanMovedTags();
				}
			}
		}



		public bool IsTagExists(string inTagID)
		{
			return this._tagList.ContainsKey(inTagID);
		}



		public bool IsTagAValidMoveTarget(string inTagID)
		{
			// An id that is not in the cache counts as a valid target; only a cached tag whose
			// CitedCode is "0" is rejected.
			if (!this._tagList.ContainsKey(inTagID))
			{
                return true;
			}


			if (this._tagList[inTagID].CitedCode == "0")
            {
				return false;
			}

			return true;
		}
		#endregion
	}
}
