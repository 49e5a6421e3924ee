/*
 * Holds a project's phonological data as six owned sequences (phoneme sets, environments, natural
 * classes, contexts, feature constraints and rules) plus one owned possibility list of rule
 * features. The sequences are created lazily under SyncRoot by their property getters, or directly
 * from XML by LoadFromDataStoreInternal, and the flid-keyed overrides read these fields without
 * creating them. The possibility list field holds a stored id after loading and is swapped for the
 * real list the first time the getter or restore step resolves it. RebuildPhonRuleFeats and
 * RemovePhonRuleFeat keep that list's entries pointing at natural classes or other model objects,
 * one entry per item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using SOLTATRO.LCModel.Core.Cellar;
using SOLTATRO.LCModel.Infrastructure;

namespace SOLTATRO.LCModel.DomainImpl
{
	[ModelClass(5099, "IPhPhonData")]
	internal class PhPhonData : CmObject, IPhPhonData
	{
		/// <summary>
		/// Each sequence field stays null until its getter, the loader or a Guid[] property set
		/// creates it; a null field counts as empty in the vector overrides.
		/// </summary>
		private ILcmOwningSequence<IPhPhonemeSet> m_PhonemeSetsOS;
		private ILcmOwningSequence<IPhEnvironment> m_EnvironmentsOS;
		private ILcmOwningSequence<IPhNaturalClass> m_NaturalClassesOS;
		private ILcmOwningSequence<IPhContextOrVar> m_ContextsOS;
		private ILcmOwningSequence<IPhFeatureConstraint> m_FeatConstraintsOS;
		/// <summary>
		/// Typed as object because it holds an ICmObjectId straight after loading and the resolved
		/// ICmPossibilityList once PhonRuleFeatsOA or the restore step has converted it.
		/// </summary>
		private object m_PhonRuleFeatsOA;
		private ILcmOwningSequence<IPhSegmentRule> m_PhonRulesOS;

		/// <summary>
		/// Returns a list of the codes for all phonemes
		/// </summary>
		public List<string> AllPhonemes()
		{
			// Walks phoneme sets, then each set's phonemes, then each phoneme's codes, taking the
			// vernacular default text; empty or null texts are skipped and duplicates are kept, so
			// codes "a", "" and "a" give ["a", "a"].
			var allPhonemes = new List<string>();
			foreach (var phPhonemeSet in PhonemeSetsOS)
			{
				foreach (var phPhoneme in phPhonemeSet.PhonemesOC)
				{
					foreach (var phCode in phPhoneme.CodesOS)
					{
						if (!string.IsNullOrEmpty(phCode.Representation.VernacularDefaultWritingSystem.Text))
							allPhonemes.Add(phCode.Representation.VernacularDefaultWritingSystem.Text);
					}
				}
			}
			return allPhonemes;
		}

		/// <summary>
		/// Returns a list of the abbreviations for all natural classes
		/// </summary>
		public List<string> AllNaturalClassAbbrs()
		{
			// Order follows NaturalClassesOS, and classes with an empty analysis default
			// abbreviation are left out, so an empty sequence yields an empty list.
			var allNCAbbrs = new List<string>();
			foreach (var phNC in NaturalClassesOS)
			{
				if (!string.IsNullOrEmpty(phNC.Abbreviation.AnalysisDefaultWritingSystem.Text))
					allNCAbbrs.Add(phNC.Abbreviation.AnalysisDefaultWritingSystem.Text);
			}
			return allNCAbbrs;
		}

		/// <summary>
		/// Makes a virtual map between the natural classes and the Rule Feature Constraint possibility items.
		/// </summary>
		/// <param name="members">natural classes; IPhNCSegments and IPhNCFeatures</param>
		public void RebuildPhonRuleFeats(IEnumerable<ICmObject> members)
		{
			// The list is reached through the language project's phonological data rather than
			// through this object's own PhonRuleFeatsOA.
			ICmPossibilityList ruleFeatList = Cache.LangProject.PhonologicalDataOA.PhonRuleFeatsOA;
			var oldCmObjectList = new List<ICmObject>();
			// Step 1: Remove old NCs that are not in the virtual list
			if (ruleFeatList.PossibilitiesOS.Count > 0)
			{
				// Step 1 drops entries whose item is gone and, for the rest, records the item and
				// refreshes its name and abbreviation from the item's current short name in the
				// best analysis writing system.
				foreach (ICmPossibility p in ruleFeatList.PossibilitiesOS)
				{
					var feat = p as IPhPhonRuleFeat;
					if (feat.ItemRA == null) // nothing here: remove it
					{
						ruleFeatList.PossibilitiesOS.Remove(feat);
					}
					else // get a list of old NCs
					{
						oldCmObjectList.Add(feat.ItemRA);
						// The writing system is looked up again for every entry; the same label is
						// used in step 3.
						int wsBestAnalysis = SOLTATRO.LCModel.DomainServices.WritingSystemServices.InterpretWsLabel(Cache, "best analysis", null, 0, 0, null);
						feat.Name.set_String(wsBestAnalysis, feat.ItemRA.ShortNameTSS);
						feat.Abbreviation.set_String(wsBestAnalysis, feat.ItemRA.ShortNameTSS);
					}
				}
			}
			// Step 3: Add new stuff! (not that it can't be old just in case!)
			foreach (ICmObject obj in members)
			{
				// do if the lists are empty, if it isn't the case as above; just add it as soon as it is set up.
				if (!oldCmObjectList.Any() || !oldCmObjectList.Contains(obj))
				{
					// The new entry is appended to the owning list before ItemRA and the names are
					// written, so it already has an owner when those properties change.
					var newRuleFeat = Cache.ServiceLocator.GetInstance<IPhPhonRuleFeatFactory>().Create();
					ruleFeatList.PossibilitiesOS.Add(newRuleFeat);
					newRuleFeat.ItemRA = obj;
					int wsBestAnalysis = SOLTATRO.LCModel.DomainServices.WritingSystemServices.InterpretWsLabel(Cache, "best analysis", null, 0, 0, null);
					newRuleFeat.Name.set_String(wsBestAnalysis, obj.ShortNameTSS);
					newRuleFeat.Abbreviation.set_String(wsBestAnalysis, obj.ShortNameTSS);
				}
			}
		}

		/// <summary>
		/// Removes the possibility that maps to this object (i.e. the deleted natural class or env. item)
		/// without prompting the user. The virtual list should already have been cleared.
		/// </summary>
		/// <param name="obj">Deleted Natural Class/Environment; basically generic type ICmObject</param>
		public void RemovePhonRuleFeat(ICmObject obj)
		{
			// Uses this object's own list; when it is null nothing happens.
			ICmPossibilityList ruleFeatList = PhonRuleFeatsOA;
			if (ruleFeatList != null)
			{
				IEnumerable<IPhPhonRuleFeat> ruleFeats = ruleFeatList.PossibilitiesOS.Cast<IPhPhonRuleFeat>();
				if (ruleFeats != null && ruleFeats.Count() > 0)
				{
					// Only the first entry whose ItemRA is the same object as obj is removed; any
					// later entry pointing at obj stays. If none match, the list is left
					// unchanged.
					if (ruleFeats.Where(prf => prf.ItemRA == obj).Count() > 0)
					{
						var target = ruleFeats.First(prf => prf.ItemRA == obj);
						ruleFeatList.PossibilitiesOS.Remove(target);
					}
				}
			}
		}

		/// <summary>
		/// Empty constructor; the object gets its cache, hvo and guid through other means.
		/// </summary>
		internal PhPhonData()
		{
		}

		/// <summary>
		/// Passes identity and cache to CmObject; no owned fields are created here.
		/// </summary>
		internal PhPhonData(LcmCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		public override ClassOwnershipStatus OwnershipStatus
		{
			// Instances cannot exist without an owner.
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		public override string ClassName
		{
			get { return "PhPhonData"; }
		}

		public override int ClassID
		{
			// Matches the id given in the ModelClass attribute; every field id below shares this
			// 5099 prefix.
			get { return 5099; }
		}

		[ModelProperty(CellarPropertyType.OwningSequence, 5099001, "PhPhonemeSet")]
		public ILcmOwningSequence<IPhPhonemeSet> PhonemeSetsOS
		{
			get
			{
				// The null check and creation happen under the lock so two threads reading first
				// at once end up with a single sequence; the field is returned after the lock is
				// released.
				lock (SyncRoot)
				{
					if (m_PhonemeSetsOS == null)
					{
						m_PhonemeSetsOS = new LcmOwningSequence<IPhPhonemeSet>(
							((IServiceLocatorInternal)Cache.ServiceLocator).UnitOfWorkService,
							Cache.ServiceLocator.GetInstance<IPhPhonemeSetRepository>(), this, 5099001);
					}
				}
				return m_PhonemeSetsOS;
			}
		}

		[ModelProperty(CellarPropertyType.OwningSequence, 5099002, "PhEnvironment")]
		public ILcmOwningSequence<IPhEnvironment> EnvironmentsOS
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_EnvironmentsOS == null)
					{
						m_EnvironmentsOS = new LcmOwningSequence<IPhEnvironment>(
							((IServiceLocatorInternal)Cache.ServiceLocator).UnitOfWorkService,
							Cache.ServiceLocator.GetInstance<IPhEnvironmentRepository>(), this, 5099002);
					}
				}
				return m_EnvironmentsOS;
			}
		}

		[ModelProperty(CellarPropertyType.OwningSequence, 5099003, "PhNaturalClass")]
		public ILcmOwningSequence<IPhNaturalClass> NaturalClassesOS
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_NaturalClassesOS == null)
					{
						m_NaturalClassesOS = new LcmOwningSequence<IPhNaturalClass>(
							((IServiceLocatorInternal)Cache.ServiceLocator).UnitOfWorkService,
							Cache.ServiceLocator.GetInstance<IPhNaturalClassRepository>(), this, 5099003);
					}
				}
				return m_NaturalClassesOS;
			}
		}

		[ModelProperty(CellarPropertyType.OwningSequence, 5099004, "PhContextOrVar")]
		public ILcmOwningSequence<IPhContextOrVar> ContextsOS
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_ContextsOS == null)
					{
						m_ContextsOS = new LcmOwningSequence<IPhContextOrVar>(
							((IServiceLocatorInternal)Cache.ServiceLocator).UnitOfWorkService,
							Cache.ServiceLocator.GetInstance<IPhContextOrVarRepository>(), this, 5099004);
					}
				}
				return m_ContextsOS;
			}
		}

		[ModelProperty(CellarPropertyType.OwningSequence, 5099005, "PhFeatureConstraint")]
		public ILcmOwningSequence<IPhFeatureConstraint> FeatConstraintsOS
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_FeatConstraintsOS == null)
					{
						m_FeatConstraintsOS = new LcmOwningSequence<IPhFeatureConstraint>(
							((IServiceLocatorInternal)Cache.ServiceLocator).UnitOfWorkService,
							Cache.ServiceLocator.GetInstance<IPhFeatureConstraintRepository>(), this, 5099005);
					}
				}
				return m_FeatConstraintsOS;
			}
		}

		[ModelProperty(CellarPropertyType.OwningAtomic, 5099006, "CmPossibilityList")]
		public ICmPossibilityList PhonRuleFeatsOA
		{
			get
			{
				lock (SyncRoot)
				{
					// On first access after loading the stored id is converted to the object and
					// cached back in the field, so later reads skip the conversion.
					if (m_PhonRuleFeatsOA is ICmObjectId)
						m_PhonRuleFeatsOA = (ICmPossibilityList)ConvertIdToObject((ICmObjectId)m_PhonRuleFeatsOA);
				}
				return (ICmPossibilityList)m_PhonRuleFeatsOA;
			}
			set
			{
				// Public writes always register the change for undo; only deletion passes true.
				SetPhonRuleFeatsOA(value, false);
			}
		}

		private void SetPhonRuleFeatsOA(ICmPossibilityList val, bool forDeleteObj)
		{
			// Reading through the getter resolves a stored id, so the identity check against the
			// new value compares real objects.
			ICmPossibilityList oldValue = PhonRuleFeatsOA;
			ICmPossibilityList newValue = val;
			// Assigning the current list again is a no-op, so it is neither re-owned nor deleted.
			if (newValue == oldValue)
				return;
			Guid oldGuid = oldValue != null ? oldValue.Guid : Guid.Empty;
			Guid newGuid = Guid.Empty;
			if (newValue == null)
			{
				m_PhonRuleFeatsOA = null;
			}
			else
			{
				// A deleted object cannot be attached; the exception names its guid.
				if (newValue.Hvo == LcmCache.kDeletedObj)
					throw new LcmObjectDeletedException(string.Format("Using deleted object: {0}.", newValue.Guid));
				// A brand-new object is initialized with this as owner on field 5099006 at
				// position 0; an existing one is moved here with SetOwner.
				if (newValue.Hvo == LcmCache.kNewObj)
					((ICmObjectInternal)val).InitializeNewCmObject(Cache, this, 5099006, 0);
				else
					((ICmObjectInternal)val).SetOwner(this, 5099006, 0);
				newGuid = newValue.Guid;
				m_PhonRuleFeatsOA = newValue;
			}
			// During deletion the change is not registered with the unit of work, since the owner
			// itself is going away.
			if (!forDeleteObj)
			{
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 5099006, oldGuid, newGuid);
			}
			// The previous list is deleted after the new one is in place, so replacing the list or
			// setting it to null destroys the old one and all it owns.
			if (oldValue != null)
				((ICmObjectInternal)oldValue).DeleteObject();
		}

		[ModelProperty(CellarPropertyType.OwningSequence, 5099007, "PhSegmentRule")]
		public ILcmOwningSequence<IPhSegmentRule> PhonRulesOS
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_PhonRulesOS == null)
					{
						m_PhonRulesOS = new LcmOwningSequence<IPhSegmentRule>(
							((IServiceLocatorInternal)Cache.ServiceLocator).UnitOfWorkService,
							Cache.ServiceLocator.GetInstance<IPhSegmentRuleRepository>(), this, 5099007);
					}
				}
				return m_PhonRulesOS;
			}
		}

		protected override void ToXMLStringInternal(XmlWriter writer)
		{
			base.ToXMLStringInternal(writer);
			// The atomic list is written first through its getter; the sequences are written from
			// their fields so none is created just to be saved.
			ReadWriteServices.WriteAtomicObjectProperty(writer, "PhonRuleFeats", ObjectPropertyType.Owning, PhonRuleFeatsOA);
			ReadWriteServices.WriteVectorProperty(writer, "PhonemeSets", m_PhonemeSetsOS);
			ReadWriteServices.WriteVectorProperty(writer, "Environments", m_EnvironmentsOS);
			ReadWriteServices.WriteVectorProperty(writer, "NaturalClasses", m_NaturalClassesOS);
			ReadWriteServices.WriteVectorProperty(writer, "Contexts", m_ContextsOS);
			ReadWriteServices.WriteVectorProperty(writer, "FeatConstraints", m_FeatConstraintsOS);
			ReadWriteServices.WriteVectorProperty(writer, "PhonRules", m_PhonRulesOS);
		}

		protected override void LoadFromDataStoreInternal(XElement root, LoadingServices loadingServices)
		{
			// Both services come from the loader rather than the cache so the new sequences share
			// the loader's unit of work service and id factory.
			ICmObjectIdFactory idFactory = loadingServices.m_objIdFactory;
			IUnitOfWorkService uowService = loadingServices.m_uowService;

			XElement element = root.Element("PhonRuleFeats");
			if (element != null)
			{
				// Only the id is stored here; the object is resolved later by the getter or
				// RestoreIncomingRefsOnOutgoingRefsInternal.
				m_PhonRuleFeatsOA = ReadWriteServices.LoadAtomicObjectProperty(element.Element("objsur"), idFactory);
				// Each handled element is removed from root, so base.LoadFromDataStoreInternal,
				// called last, sees only the elements this class did not consume.
				element.Remove();
			}
			element = root.Element("PhonemeSets");
			if (element != null)
			{
				// An absent element leaves the field null, and the getter creates an empty
				// sequence on demand.
				m_PhonemeSetsOS = new LcmOwningSequence<IPhPhonemeSet>(uowService, Cache.ServiceLocator.GetInstance<IPhPhonemeSetRepository>(), this, 5099001);
				((ILcmVectorInternal)m_PhonemeSetsOS).LoadFromDataStoreInternal(element, idFactory);
				element.Remove();
			}
			element = root.Element("Environments");
			if (element != null)
			{
				m_EnvironmentsOS = new LcmOwningSequence<IPhEnvironment>(uowService, Cache.ServiceLocator.GetInstance<IPhEnvironmentRepository>(), this, 5099002);
				((ILcmVectorInternal)m_EnvironmentsOS).LoadFromDataStoreInternal(element, idFactory);
				element.Remove();
			}
			element = root.Element("NaturalClasses");
			if (element != null)
			{
				m_NaturalClassesOS = new LcmOwningSequence<IPhNaturalClass>(uowService, Cache.ServiceLocator.GetInstance<IPhNaturalClassRepository>(), this, 5099003);
				((ILcmVectorInternal)m_NaturalClassesOS).LoadFromDataStoreInternal(element, idFactory);
				element.Remove();
			}
			element = root.Element("Contexts");
			if (element != null)
			{
				m_ContextsOS = new LcmOwningSequence<IPhContextOrVar>(uowService, Cache.ServiceLocator.GetInstance<IPhContextOrVarRepository>(), this, 5099004);
				((ILcmVectorInternal)m_ContextsOS).LoadFromDataStoreInternal(element, idFactory);
				element.Remove();
			}
			element = root.Element("FeatConstraints");
			if (element != null)
			{
				m_FeatConstraintsOS = new LcmOwningSequence<IPhFeatureConstraint>(uowService, Cache.ServiceLocator.GetInstance<IPhFeatureConstraintRepository>(), this, 5099005);
				((ILcmVectorInternal)m_FeatConstraintsOS).LoadFromDataStoreInternal(element, idFactory);
				element.Remove();
			}
			element = root.Element("PhonRules");
			if (element != null)
			{
				m_PhonRulesOS = new LcmOwningSequence<IPhSegmentRule>(uowService, Cache.ServiceLocator.GetInstance<IPhSegmentRuleRepository>(), this, 5099007);
				((ILcmVectorInternal)m_PhonRulesOS).LoadFromDataStoreInternal(element, idFactory);
				element.Remove();
			}
			base.LoadFromDataStoreInternal(root, loadingServices);
		}

		protected override int GetObjectPropertyInternal(int flid)
		{
			// Only the atomic list field is handled here; every other flid, including the sequence
			// ids, goes to the base class.
			if (flid != 5099006)
				return base.GetObjectPropertyInternal(flid);
			lock (SyncRoot)
			{
				// The null test uses the raw field, and the getter then resolves a stored id
				// before its Hvo is read.
				return m_PhonRuleFeatsOA == null ? LcmCache.kNullHvo : PhonRuleFeatsOA.Hvo;
			}
		}

		protected override void SetPropertyInternal(int flid, ICmObject newValue, bool useAccessor)
		{
			if (flid != 5099006)
			{
				base.SetPropertyInternal(flid, newValue, useAccessor);
				return;
			}
			// With useAccessor the setter runs, bringing ownership, undo registration and deletion
			// of the old list; without it the field is set directly with none of those steps.
			if (useAccessor)
			{
				PhonRuleFeatsOA = newValue == null ? null : (ICmPossibilityList)newValue;
				return;
			}
			m_PhonRuleFeatsOA = newValue == null ? null : (ICmPossibilityList)newValue;
		}

		protected override int GetVectorSizeInternal(int flid)
		{
			// A sequence that was never created reports size 0 rather than being created.
			switch (flid)
			{
				case 5099001:
					lock (SyncRoot)
						return m_PhonemeSetsOS == null ? 0 : m_PhonemeSetsOS.Count;
				case 5099002:
					lock (SyncRoot)
						return m_EnvironmentsOS == null ? 0 : m_EnvironmentsOS.Count;
				case 5099003:
					lock (SyncRoot)
						return m_NaturalClassesOS == null ? 0 : m_NaturalClassesOS.Count;
				case 5099004:
					lock (SyncRoot)
						return m_ContextsOS == null ? 0 : m_ContextsOS.Count;
				case 5099005:
					lock (SyncRoot)
						return m_FeatConstraintsOS == null ? 0 : m_FeatConstraintsOS.Count;
				case 5099007:
					lock (SyncRoot)
						return m_PhonRulesOS == null ? 0 : m_PhonRulesOS.Count;
				default:
					return base.GetVectorSizeInternal(flid);
			}
		}

		protected override int GetVectorItemInternal(int flid, int index)
		{
			// An uncreated sequence yields kNullHvo; on a created one an out-of-range index is
			// left to the sequence's indexer.
			switch (flid)
			{
				case 5099001:
					lock (SyncRoot)
						return m_PhonemeSetsOS == null ? LcmCache.kNullHvo : m_PhonemeSetsOS[index].Hvo;
				case 5099002:
					lock (SyncRoot)
						return m_EnvironmentsOS == null ? LcmCache.kNullHvo : m_EnvironmentsOS[index].Hvo;
				case 5099003:
					lock (SyncRoot)
						return m_NaturalClassesOS == null ? LcmCache.kNullHvo : m_NaturalClassesOS[index].Hvo;
				case 5099004:
					lock (SyncRoot)
						return m_ContextsOS == null ? LcmCache.kNullHvo : m_ContextsOS[index].Hvo;
				case 5099005:
					lock (SyncRoot)
						return m_FeatConstraintsOS == null ? LcmCache.kNullHvo : m_FeatConstraintsOS[index].Hvo;
				case 5099007:
					lock (SyncRoot)
						return m_PhonRulesOS == null ? LcmCache.kNullHvo : m_PhonRulesOS[index].Hvo;
				default:
					return base.GetVectorItemInternal(flid, index);
			}
		}

		protected override int GetObjIndexInternal(int flid, int hvo)
		{
			// Returns -1 when the sequence was never created; otherwise the hvo is turned into an
			// object and its position looked up.
			switch (flid)
			{
				case 5099001:
					lock (SyncRoot)
						return m_PhonemeSetsOS == null ? -1 : m_PhonemeSetsOS.IndexOf((IPhPhonemeSet)GetObjectFromHvo(hvo));
				case 5099002:
					lock (SyncRoot)
						return m_EnvironmentsOS == null ? -1 : m_EnvironmentsOS.IndexOf((IPhEnvironment)GetObjectFromHvo(hvo));
				case 5099003:
					lock (SyncRoot)
						return m_NaturalClassesOS == null ? -1 : m_NaturalClassesOS.IndexOf((IPhNaturalClass)GetObjectFromHvo(hvo));
				case 5099004:
					lock (SyncRoot)
						return m_ContextsOS == null ? -1 : m_ContextsOS.IndexOf((IPhContextOrVar)GetObjectFromHvo(hvo));
				case 5099005:
					lock (SyncRoot)
						return m_FeatConstraintsOS == null ? -1 : m_FeatConstraintsOS.IndexOf((IPhFeatureConstraint)GetObjectFromHvo(hvo));
				case 5099007:
					lock (SyncRoot)
						return m_PhonRulesOS == null ? -1 : m_PhonRulesOS.IndexOf((IPhSegmentRule)GetObjectFromHvo(hvo));
				default:
					return base.GetObjIndexInternal(flid, hvo);
			}
		}

		protected override IEnumerable<ICmObject> GetVectorPropertyInternal(int flid)
		{
			// An uncreated sequence yields a fresh empty array, so callers can enumerate the
			// result without a null check.
			switch (flid)
			{
				case 5099001:
					lock (SyncRoot)
						return m_PhonemeSetsOS != null ? m_PhonemeSetsOS.Objects : new ICmObject[0];
				case 5099002:
					lock (SyncRoot)
						return m_EnvironmentsOS != null ? m_EnvironmentsOS.Objects : new ICmObject[0];
				case 5099003:
					lock (SyncRoot)
						return m_NaturalClassesOS != null ? m_NaturalClassesOS.Objects : new ICmObject[0];
				case 5099004:
					lock (SyncRoot)
						return m_ContextsOS != null ? m_ContextsOS.Objects : new ICmObject[0];
				case 5099005:
					lock (SyncRoot)
						return m_FeatConstraintsOS != null ? m_FeatConstraintsOS.Objects : new ICmObject[0];
				case 5099007:
					lock (SyncRoot)
						return m_PhonRulesOS != null ? m_PhonRulesOS.Objects : new ICmObject[0];
				default:
					return base.GetVectorPropertyInternal(flid);
			}
		}

		protected override void SetPropertyInternal(int flid, Guid[] newValue, bool useAccessor)
		{
			// Unlike the readers above, this goes through the getters, so a missing sequence is
			// created before ReplaceAll fills it from the guids.
			switch (flid)
			{
				case 5099001:
					((ILcmVectorInternal)PhonemeSetsOS).ReplaceAll(newValue, useAccessor);
					break;
				case 5099002:
					((ILcmVectorInternal)EnvironmentsOS).ReplaceAll(newValue, useAccessor);
					break;
				case 5099003:
					((ILcmVectorInternal)NaturalClassesOS).ReplaceAll(newValue, useAccessor);
					break;
				case 5099004:
					((ILcmVectorInternal)ContextsOS).ReplaceAll(newValue, useAccessor);
					break;
				case 5099005:
					((ILcmVectorInternal)FeatConstraintsOS).ReplaceAll(newValue, useAccessor);
					break;
				case 5099007:
					((ILcmVectorInternal)PhonRulesOS).ReplaceAll(newValue, useAccessor);
					break;
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}

		protected override void ReplaceInternal(int flid, int start, int numberToDelete, IEnumerable<ICmObject> thingsToAdd)
		{
			// Deletes numberToDelete items starting at start and inserts thingsToAdd there,
			// through the getters so a missing sequence is created first.
			switch (flid)
			{
				case 5099001:
					PhonemeSetsOS.Replace(start, numberToDelete, thingsToAdd);
					break;
				case 5099002:
					EnvironmentsOS.Replace(start, numberToDelete, thingsToAdd);
					break;
				case 5099003:
					NaturalClassesOS.Replace(start, numberToDelete, thingsToAdd);
					break;
				case 5099004:
					ContextsOS.Replace(start, numberToDelete, thingsToAdd);
					break;
				case 5099005:
					FeatConstraintsOS.Replace(start, numberToDelete, thingsToAdd);
					break;
				case 5099007:
					PhonRulesOS.Replace(start, numberToDelete, thingsToAdd);
					break;
				default:
					base.ReplaceInternal(flid, start, numberToDelete, thingsToAdd);
					break;
			}
		}

		internal override void RemoveOwnee(int owningFlid, ICmObject removee)
		{
			// Every case registers the change with the unit of work so the removal is recorded for
			// undo.
			var uowService = ((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService;
			switch (owningFlid)
			{
				case 5099006:
					// The field is cleared before the side effects run, and the change is
					// registered from the removed object's guid to Guid.Empty.
					m_PhonRuleFeatsOA = null;
					((ICmObjectInternal)this).RemoveObjectSideEffects(new RemoveObjectEventArgs(removee, 5099006, LcmCache.kDeletedObj, true));
					uowService.RegisterObjectAsModified(this, 5099006, removee.Guid, Guid.Empty);
					break;
				case 5099001:
				{
					// The guid list is taken before and after the removal so the unit of work gets
					// both the old and the new order.
					Guid[] oldGuids = m_PhonemeSetsOS.ToGuidArray();
					((ILcmOwningSequenceInternal<IPhPhonemeSet>)m_PhonemeSetsOS).RemoveOwnee((IPhPhonemeSet)removee);
					uowService.RegisterObjectAsModified(this, 5099001, oldGuids, m_PhonemeSetsOS.ToGuidArray());
					break;
				}
				case 5099002:
				{
					Guid[] oldGuids = m_EnvironmentsOS.ToGuidArray();
					((ILcmOwningSequenceInternal<IPhEnvironment>)m_EnvironmentsOS).RemoveOwnee((IPhEnvironment)removee);
					uowService.RegisterObjectAsModified(this, 5099002, oldGuids, m_EnvironmentsOS.ToGuidArray());
					break;
				}
				case 5099003:
				{
					Guid[] oldGuids = m_NaturalClassesOS.ToGuidArray();
					((ILcmOwningSequenceInternal<IPhNaturalClass>)m_NaturalClassesOS).RemoveOwnee((IPhNaturalClass)removee);
					uowService.RegisterObjectAsModified(this, 5099003, oldGuids, m_NaturalClassesOS.ToGuidArray());
					break;
				}
				case 5099004:
				{
					Guid[] oldGuids = m_ContextsOS.ToGuidArray();
					((ILcmOwningSequenceInternal<IPhContextOrVar>)m_ContextsOS).RemoveOwnee((IPhContextOrVar)removee);
					uowService.RegisterObjectAsModified(this, 5099004, oldGuids, m_ContextsOS.ToGuidArray());
					break;
				}
				case 5099005:
				{
					Guid[] oldGuids = m_FeatConstraintsOS.ToGuidArray();
					((ILcmOwningSequenceInternal<IPhFeatureConstraint>)m_FeatConstraintsOS).RemoveOwnee((IPhFeatureConstraint)removee);
					uowService.RegisterObjectAsModified(this, 5099005, oldGuids, m_FeatConstraintsOS.ToGuidArray());
					break;
				}
				case 5099007:
				{
					Guid[] oldGuids = m_PhonRulesOS.ToGuidArray();
					((ILcmOwningSequenceInternal<IPhSegmentRule>)m_PhonRulesOS).RemoveOwnee((IPhSegmentRule)removee);
					uowService.RegisterObjectAsModified(this, 5099007, oldGuids, m_PhonRulesOS.ToGuidArray());
					break;
				}
				default:
					base.RemoveOwnee(owningFlid, removee);
					break;
			}
		}

		protected override void DeleteObjectBasics()
		{
			// Passing true removes and deletes the owned list without registering a modification.
			if (m_PhonRuleFeatsOA != null)
			{
				SetPhonRuleFeatsOA(null, true);
				m_PhonRuleFeatsOA = null;
			}
			if (m_PhonemeSetsOS != null)
			{
				((ILcmClearForDelete)m_PhonemeSetsOS).Clear(true);
				m_PhonemeSetsOS = null;
			}
			if (m_EnvironmentsOS != null)
			{
				((ILcmClearForDelete)m_EnvironmentsOS).Clear(true);
				m_EnvironmentsOS = null;
			}
			if (m_NaturalClassesOS != null)
			{
				((ILcmClearForDelete)m_NaturalClassesOS).Clear(true);
				m_NaturalClassesOS = null;
			}
			if (m_ContextsOS != null)
			{
				((ILcmClearForDelete)m_ContextsOS).Clear(true);
				m_ContextsOS = null;
			}
			if (m_FeatConstraintsOS != null)
			{
				((ILcmClearForDelete)m_FeatConstraintsOS).Clear(true);
				m_FeatConstraintsOS = null;
			}
			if (m_PhonRulesOS != null)
			{
				((ILcmClearForDelete)m_PhonRulesOS).Clear(true);
				m_PhonRulesOS = null;
			}
			base.DeleteObjectBasics();
		}

		protected override void ClearIncomingRefsOnOutgoingRefsInternal()
		{
			// A field that still holds an unresolved id is skipped; only a resolved object has the
			// reference removed.
			if (m_PhonRuleFeatsOA is ICmObjectInternal)
				((ICmObjectInternal)m_PhonRuleFeatsOA).RemoveIncomingRef(this);
			base.ClearIncomingRefsOnOutgoingRefsInternal();
		}

		protected override void RestoreIncomingRefsOnOutgoingRefsInternal()
		{
			// Runs only when the field holds a value; an id becomes the real list here so later
			// reads need no conversion.
			if (m_PhonRuleFeatsOA != null)
			{
				// An owned object takes no incoming reference from its owner; its id is only resolved.
				if (m_PhonRuleFeatsOA is ICmObjectId)
					m_PhonRuleFeatsOA = (ICmPossibilityList)ConvertIdToObject((ICmObjectId)m_PhonRuleFeatsOA);
			}
			base.RestoreIncomingRefsOnOutgoingRefsInternal();
		}
	}

}
