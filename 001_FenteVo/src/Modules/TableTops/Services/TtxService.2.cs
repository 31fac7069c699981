/*
 * Builds, loads and saves the editing model for a tabletop exercise (TTX) and its child link rows
 * through the shared unit of work. CreateModel and LoadModel both fill the lookup lists through
 * LoadLookups. CreateModel then starts with empty selections, while LoadModel marks and copies the
 * selections stored on an existing TTX. InsertModel and UpdateModel turn the model's checked and
 * selected items back into child rows, each inside one transaction; UpdateModel first deletes
 * every child row and then rebuilds them the same way InsertModel does. Lookups and participant
 * queries read from the unit of work cast to ModelUnitOfWork, and ApplicationModel supplies the
 * current utility and exercise type.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using FenteVo.Modules.Shared.Services;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using Mindscape.LightSpeed;

namespace FenteVo.Modules.TableTops.Services
{
    /// <summary>
    /// Service class to create, read, update and delete TTX exercise. 
    /// </summary>
    public partial class TtxService : ExerciseService, ITtxService
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="TtxService"/> class.
        /// </summary>
        /// <param name="unitOfWork">A unit of work.</param>
        public TtxService(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        #region Insert new TTX

        /// <summary>
        /// Create a new TTX mode with a TTX empty instance and set default visibility.
        /// </summary>
        /// <param name="model"></param>
        /// <param name="type"></param>
        public void CreateModel(TtxModel model, ExerciseType type)
        {
            model.Objectives = GetMainObjectives(type);
            // The new, unsaved TTX takes its title, exercise type id and utility id from
            // ApplicationModel, not from the arguments, so ApplicationModel.Utility must be set
            // before this call.
            model.Ttx = new PritavikTtx
            {
                Title = ApplicationModel.ExerciseTitle,
                ExerciseTypeId = (int)ApplicationModel.ExerciseType,
                UtilityId = ApplicationModel.Utility.Id
            };

            // Fills every lookup list on the model from ApplicationModel and the store. It does
            // not read model.Ttx, and it assigns model.Objectives and both response plan lists
            // again.
            LoadLookups(model);


            // Every selection starts empty, so a model saved untouched gets no partner,
            // laboratory, contaminant, detection system or participant link rows.
            model.SelectedResponsePartners = new ObservableCollection<PritavikResponsePartner>();
            model.NewLaboratory = new PritavikTtxLaboratory();
            model.SelectedLaboratories = new ObservableCollection<PritavikTtxLaboratory>();
            model.SelectedContaminants = new ObservableCollection<PritavikContaminant>();
            model.EventDetectionSystems = GetTtxEventDetectionSystems();
            model.SelectedEventDetectionSystems = new ObservableCollection<PritavikPhsTtxEventDetectionSystem>();
            model.UtilityParticipants = new ObservableCollection<PritavikUtilityParticipant>();
            model.TeamParticipants = new ObservableCollection<ParticipantRoleViewModel>();
            model.Observers = new ObservableCollection<ParticipantRoleViewModel>();
            model.ResponsePartnerAgencies = new ObservableCollection<ParticipantRoleViewModel>();
            model.UtilityPersonnels = new ObservableCollection<ParticipantRoleViewModel>();

            // These are the current utility's participants. InsertModel and UpdateModel look up
            // each selected person in this list to get the UtilityParticipantId they store.
            model.UtilityParticipants = GetUtilityParticipants(ApplicationModel.Utility.Id);

            //set visibility of exceptional situations group boxes
            model.AreObserversNotApplicable = false;
            // All four not-applicable flags start false for a new TTX; LoadModel instead derives
            // three of them from whether the matching participant list is empty.
            model.AreComponetNotApplicable = false;
            model.AreUtilityNotApplicable = false;
            model.AreResponseAgencyNotApplicable = false;

        }

        #endregion

        #region Update TTX

        /// <summary>
        /// Loads the ttx.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="ttx">The TTX.</param>
        /// <param name="type">A exercise type.</param>
        public void LoadModel(TtxModel model, PritavikTtx ttx, ExerciseType type)
        {

            // Lookups must be loaded before the stored selections are applied, because the marking
            // loops below set IsChecked on the lookup objects themselves.
            LoadLookups(model);

            //load existing ttx
            model.Ttx = ttx;

            //copy selected objectives
            foreach (PritavikTtxObjective o in ttx.PritavikTtxObjectives)
            {
                // Matches by id: each stored objective link checks the lookup entry with the same
                // Id. For example, links with ObjectiveId 4 and 9 set IsChecked on the lookup
                // objectives whose Id is 4 and 9, and lookup entries without a link keep the state
                // they were loaded with.
                foreach(PritavikObjective o1 in model.Objectives)
                {
                    if(o.ObjectiveId==o1.Id)
                    {
                        o1.IsChecked = true;
                    }
                }
            }

            //Start initialize response plans and partners

            //set response plans
            model.SopResponsePlans = GetResponsePlans(ApplicationModel.Utility.Id, ResponsePlanType.Sop);
            model.CmpResponsePlans = GetResponsePlans(ApplicationModel.Utility.Id, ResponsePlanType.Cmp);
            // Loaded before the participant lists below, which pass it to GetParticipants to
            // resolve each stored link row to a person.
            model.UtilityParticipants = GetUtilityParticipants(ApplicationModel.Utility.Id);

            //load exists child responseplan
            List<PritavikResponsePlan> plans = ttx.PritavikResponsePlans.ToList();
            // Each stored plan is compared with both the SOP and the CMP lists, so a plan id found
            // in either list is marked. The save methods later write one link row per checked
            // entry in each list.
            foreach (PritavikResponsePlan f in plans)
            {
                foreach (PritavikResponsePlan ff in model.SopResponsePlans)
                {
                    if (ff.Id == f.Id)
                    {
                        ff.IsChecked = true;
                    }
                }

                foreach (PritavikResponsePlan ff in model.CmpResponsePlans)
                {
                    if (ff.Id == f.Id)
                    {
                        ff.IsChecked = true;
                    }
                }
            }


            //Start initialize response partners
            model.SelectedResponsePartners = new ObservableCollection<PritavikResponsePartner>();
            // Rebuilds the partner selection from the stored link rows. When several rows carry
            // other text, OtherResponsePartner keeps the last non-empty one.
            foreach (PritavikTtxResponsePartner rp in model.Ttx.PritavikTtxResponsePartners)
            {
                //copy response and other
                model.SelectedResponsePartners.Add(rp.ResponsePartner);
                if (!string.IsNullOrEmpty(rp.ResponsePartnerOther))
                {
                    model.OtherResponsePartner = rp.ResponsePartnerOther;
                }
            }
            //End initialize response partners

            model.NewLaboratory = new PritavikTtxLaboratory();
            // Laboratories are copied into new instances holding only LaboratoryId, Location and
            // LaboratoryOther, so the rows UpdateModel deletes are separate objects from the ones
            // it inserts afterward.
            model.SelectedLaboratories = CopyLaboratories(ttx.PritavikTtxLaboratories);

            model.SelectedContaminants = new ObservableCollection<PritavikContaminant>();
            foreach (PritavikTtxContaminantClass c in model.Ttx.PritavikTtxContaminantClasses)
            {
                //copy contaminant and other
                model.SelectedContaminants.Add(c.Contaminant);
                // Only the row with ContaminantId 47 fills OtherContaminant. This matches the save
                // methods, which write ContaminantOther only for contaminant Id 47.
                if (c.ContaminantId == 47)
                {
                    model.OtherContaminant = c.ContaminantOther;
                }
            }

            model.SelectedEventDetectionSystems = new ObservableCollection<PritavikPhsTtxEventDetectionSystem>();
            // Only systems flagged IsChecked enter the selection. The save methods test IsChecked
            // again and insert one link row per checked entry, using the system's Id.
            foreach (PritavikPhsTtxEventDetectionSystem s in model.Ttx.PritavikPhsTtxEventDetectionSystems)
            {
                if (s.IsChecked)
                {
                    //copy checked systems
                    model.SelectedEventDetectionSystems.Add(s);

                }
            }

            //team memebers
            model.TeamParticipants = CopyParticipants(GetParticipants(RoleType.Team,
                model.Ttx.Id, model.UtilityParticipants.ToList()));

            //utility personels
            model.UtilityPersonnels =
                CopyParticipants(GetParticipants(RoleType.UtilityPersonnel, model.Ttx.Id,
                    model.UtilityParticipants.ToList()));

            //observers
            model.Observers = CopyParticipants(GetParticipants(RoleType.Observer, model.Ttx.Id, model.UtilityParticipants.ToList()));
            // A flag is true when the TTX has no stored rows of that kind; for example, zero
            // observers sets AreObserversNotApplicable true. AreComponetNotApplicable is not set
            // by this method.
            model.AreObserversNotApplicable = model.Observers.Count == 0;

            model.AreUtilityNotApplicable = model.UtilityPersonnels.Count == 0;

            //response agencies
            model.ResponsePartnerAgencies =
                new ObservableCollection<ParticipantRoleViewModel>(CopyParticipants(GetParticipants(RoleType.LocalResponsePartnerAgency, model.Ttx.Id, model.UtilityParticipants.ToList()))
                    .Union(CopyParticipants(GetParticipants(RoleType.StateResponsePartnerAgency, model.Ttx.Id, model.UtilityParticipants.ToList())))
                    .Union(CopyParticipants(GetParticipants(RoleType.FederalResponsePartnerAgency, model.Ttx.Id, model.UtilityParticipants.ToList()))));
            // The local, state and federal agency lists are combined with Union, which drops items
            // that are equal under the view model's equality. The flag is true only when all three
            // queries return nothing.
            model.AreResponseAgencyNotApplicable = model.ResponsePartnerAgencies.Count == 0;
        }

        /// <summary>
        /// Copy a list of TTX laboratories
        /// </summary>
        /// <param name="list">A list of TTX laboratories</param>
        /// <returns>A list of TTX laboratories</returns>
        private ObservableCollection<PritavikTtxLaboratory> CopyLaboratories(IEnumerable<PritavikTtxLaboratory> list)
        {
            // Builds a new collection with one new laboratory per input and copies three fields
            // only, so the key, the TTX link and any other property stay at their defaults. An
            // empty input gives an empty collection.
            ObservableCollection<PritavikTtxLaboratory> copy = new ObservableCollection<PritavikTtxLaboratory>();
            foreach (PritavikTtxLaboratory obj in list)
            {
                PritavikTtxLaboratory lab = new PritavikTtxLaboratory
                                           {
                                               LaboratoryId = obj.LaboratoryId,
                                               Location = obj.Location,
                                               LaboratoryOther = obj.LaboratoryOther
                                           };
                copy.Add(lab);
            }
            return copy;
        }
        /// <summary>
        /// Copy a list of TTX ParticipantViewModel
        /// </summary>
        /// <param name="participants"> list of TTX ParticipantViewModel</param>
        /// <returns>a list of TTX ParticipantViewModel</returns>
        protected ObservableCollection<ParticipantRoleViewModel> CopyParticipants( ObservableCollection<ParticipantRoleViewModel> participants)
        {
            // Copies each view model field by field into a new instance, keeping input order.
            // Properties not listed in the initializer keep their defaults, and an empty input
            // returns an empty collection.
            ObservableCollection<ParticipantRoleViewModel> copy = new ObservableCollection<ParticipantRoleViewModel>();
            foreach (ParticipantRoleViewModel p in participants)
            {
                ParticipantRoleViewModel participant = new ParticipantRoleViewModel
                {
                    FirstName = p.FirstName,
                    LastName = p.LastName,
                    Title = p.Title,
                    UtilityDivision = p.UtilityDivision,
                    Address1 = p.Address1,
                    Address2 = p.Address2,
                    City = p.City,
                    State = p.State,
                    Zip = p.Zip,
                    OfficePhone = p.OfficePhone,
                    CellPhone = p.CellPhone,
                    Email = p.Email,
                    Fax = p.Fax,
                    IsAlternate = p.IsAlternate,
                    ParticipantId = p.ParticipantId,
                    RoleId = p.RoleId,
                    RoleName = p.RoleName,
                    RoleTypeName = p.RoleTypeName,
                };
                copy.Add(participant);
            }
            return copy;
        }

        /// <summary>
        /// Insert a ttx into database and initialize all childs objects.
        /// </summary>
        /// <param name="model">The ttx model.</param>
        public void InsertModel(TtxModel model)
        {
            // Everything below runs in one transaction. If any step throws, Commit is never
            // reached, and disposing the transaction leaves none of these rows committed.
            using (var transaction = UnitOfWork.BeginTransaction())
            {
                Insert(model.Ttx);
                // The parent is submitted on its own first, because every child row below takes
                // model.Ttx.Id.
                SubmitChanges();

                //updating child objectives
                foreach (PritavikObjective o in model.Objectives)
                {
                    // Only checked objectives become link rows; unchecked ones are skipped.
                    if (o.IsChecked)
                    {
                        Insert(new PritavikTtxObjective { TtxId = model.Ttx.Id, ObjectiveId = o.Id });
                    }
                }

                //updating child response plan
                foreach (PritavikResponsePlan p in model.SopResponsePlans)
                {
                    if (p.IsChecked)
                    {
                        Insert(new PritavikTtxResponsePlan
                        {
                            TtxId = model.Ttx.Id,
                            ResponsePlanId = p.Id
                        });
                    }
                }

                // CMP plans are written to the same link type as SOP plans, one row per checked
                // entry.
                foreach (PritavikResponsePlan p in model.CmpResponsePlans)
                {
                    if (p.IsChecked)
                    {
                        Insert(new PritavikTtxResponsePlan
                        {
                            TtxId = model.Ttx.Id,
                            ResponsePlanId = p.Id
                        });
                    }
                }

                //updating child response partners
                foreach (PritavikResponsePartner p in model.SelectedResponsePartners)
                {
                    // Partner Id 3 is the only one whose row carries OtherResponsePartner. Every
                    // other partner gets a row with only the TTX and partner ids.
                    if (p.Id == 3)//other
                    {
                        Insert(new PritavikTtxResponsePartner
                        {
                            TtxId = model.Ttx.Id,
                            ResponsePartnerId = p.Id,
                            ResponsePartnerOther = model.OtherResponsePartner,
                        });
                    }
                    else
                    {
                        Insert(new PritavikTtxResponsePartner
                        {
                            TtxId = model.Ttx.Id,
                            ResponsePartnerId = p.Id,

                        });
                    }

                }

                //updating child laboratories
                foreach (PritavikTtxLaboratory lab in model.SelectedLaboratories)
                {
                    // The selected laboratory objects themselves are inserted after being pointed
                    // at this TTX; no copies are made here.
                    lab.TtxId = model.Ttx.Id;
                    Insert(lab);
                }

                //updating child contaminats
                foreach (PritavikContaminant c in model.SelectedContaminants)
                {
                    // Contaminant Id 47 carries OtherContaminant, and LoadModel reads the text
                    // back only from that id.
                    if (c.Id == 47)//other
                    {
                        Insert(new PritavikTtxContaminantClass
                        {
                            TtxId = model.Ttx.Id,
                            ContaminantId = c.Id,
                            ContaminantOther = model.OtherContaminant,
                        });
                    }
                    else
                    {
                        Insert(new PritavikTtxContaminantClass
                        {
                            TtxId = model.Ttx.Id,
                            ContaminantId = c.Id,

                        });
                    }

                }

                //updating child phs event detection systems
                foreach (PritavikPhsTtxEventDetectionSystem phss in model.SelectedEventDetectionSystems)
                {
                    // Entries are filtered on IsChecked even though they are already in the
                    // selection, so an unchecked entry writes no row.
                    if (phss.IsChecked)
                    {
                        Insert(new PritavikTtxPhsEventDetectionSystem
                        {
                            TtxId = model.Ttx.Id,
                            PhsTtxEventDetectionSystemId = phss.Id,
                        });
                    }
                }

                //updating child particiapnts

                //team members
                foreach (ParticipantRoleViewModel i in model.TeamParticipants)
                {
                    // UtilityParticipantId comes from the entry in model.UtilityParticipants with
                    // the same ParticipantId and the TTX's UtilityId. Each listed person must have
                    // such an entry, since .Id is read from the result. Example: ParticipantId 12
                    // on utility 3 links to the entry whose ParticipantId is 12 and UtilityId is
                    // 3.
                    PritavikTtxParticipant s = new PritavikTtxParticipant()
                    {
                        TtxId=model.Ttx.Id,
                        UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(x => x.ParticipantId == i.ParticipantId && x.UtilityId == model.Ttx.UtilityId).Id,
                        RoleId = i.RoleId,
                    };

                    Insert(s);
                }

                //utility personels
                foreach (ParticipantRoleViewModel i in model.UtilityPersonnels)
                {
                    // Same lookup as for team members. RoleId comes from the view model, so the
                    // stored role is the one chosen in the list.
                    PritavikTtxParticipant s = new PritavikTtxParticipant()
                    {
                        TtxId = model.Ttx.Id,
                        UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(x => x.ParticipantId == i.ParticipantId && x.UtilityId == model.Ttx.UtilityId ).Id,
                        RoleId = i.RoleId,
                    };
            

                    Insert(s);
                }

                //observers
                foreach (ParticipantRoleViewModel i in model.Observers)
                {
                    // Observers are resolved and linked exactly like team members.
                    PritavikTtxParticipant s = new PritavikTtxParticipant()
                    {
                        TtxId = model.Ttx.Id,
                        UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(x => x.ParticipantId == i.ParticipantId && x.UtilityId == model.Ttx.UtilityId).Id,
                        RoleId = i.RoleId,
                    };


                    Insert(s);
                }

                //response partners agencies
                foreach (ParticipantRoleViewModel i in model.ResponsePartnerAgencies)
                {
                    // Local, state and federal agencies share this one list, and each row keeps
                    // its own RoleId.
                    PritavikTtxParticipant s = new PritavikTtxParticipant()
                    {
                        TtxId = model.Ttx.Id,
                        UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(x => x.ParticipantId == i.ParticipantId && x.UtilityId == model.Ttx.UtilityId).Id,
                        RoleId = i.RoleId,
                    };
                    Insert(s);
                }

                // The second submit writes all child rows before the commit.
                SubmitChanges();

                transaction.Commit();
            }
        }

        /// <summary>
        /// Update a ttx into database and initialize all childs objects.
        /// </summary>
        /// <param name="model">The ttx model.</param>
        public void UpdateModel(TtxModel model)
        {
            // Replaces the children wholesale: every child collection of the stored TTX is
            // deleted, then rows are rebuilt from the model. The TTX row itself is neither
            // inserted nor deleted here.
            using (var transaction = UnitOfWork.BeginTransaction())
            {
                //clear all childs
                foreach (PritavikTtxObjective o in model.Ttx.PritavikTtxObjectives.ToList())
                {
                    Delete(o);
                }

                // Each collection is copied with ToList before its loop, so deleting an entity
                // cannot change the sequence being enumerated.
                foreach (PritavikTtxResponsePlan p in model.Ttx.PritavikTtxResponsePlans.ToList())
                {
                    Delete(p);
                }

                foreach (PritavikTtxResponsePartner p in model.Ttx.PritavikTtxResponsePartners.ToList())
                {
                    Delete(p);
                }

                foreach (PritavikTtxLaboratory lab in model.Ttx.PritavikTtxLaboratories.ToList())
                {
                    Delete(lab);
                }

                foreach (PritavikTtxContaminantClass c in model.Ttx.PritavikTtxContaminantClasses.ToList())
                {
                    Delete(c);
                }

                // PritavikTtxPhses and PritavikTtxScs rows are deleted as well; the inserts below
                // write neither kind.
                foreach (PritavikTtxPhs p in model.Ttx.PritavikTtxPhses.ToList())
                {
                    Delete(p);
                }

                foreach (PritavikTtxPhsEventDetectionSystem phss in model.Ttx.PritavikTtxPhsEventDetectionSystems.ToList())
                {
                    Delete(phss);
                }

                foreach (PritavikTtxParticipant p in model.Ttx.PritavikTtxParticipants.ToList())
                {
                    Delete(p);
                }

                foreach (PritavikTtxSc s in model.Ttx.PritavikTtxScs.ToList())
                {
                    Delete(s);
                }

                // Deletes are submitted before any insert, so the old link rows leave the store
                // before new rows with the same TTX and item ids are written.
                SubmitChanges();

                //updating child objectives
                foreach (PritavikObjective o in model.Objectives)
                {
                    // From here the rebuild mirrors InsertModel step by step. A change to one
                    // method's child rows needs the same change in the other.
                    if (o.IsChecked)
                    {
                        Insert(new PritavikTtxObjective { TtxId = model.Ttx.Id, ObjectiveId = o.Id });
                    }
                }

                //updating child response plan
                foreach (PritavikResponsePlan p in model.SopResponsePlans)
                {
                    if (p.IsChecked)
                    {
                        Insert(new PritavikTtxResponsePlan
                        {
                            TtxId = model.Ttx.Id,
                            ResponsePlanId = p.Id
                        });
                    }
                }

                foreach (PritavikResponsePlan p in model.CmpResponsePlans)
                {
                    if (p.IsChecked)
                    {
                        Insert(new PritavikTtxResponsePlan
                        {
                            TtxId = model.Ttx.Id,
                            ResponsePlanId = p.Id
                        });
                    }
                }

                //updating child response partners
                foreach (PritavikResponsePartner p in model.SelectedResponsePartners)
                {
                    if (p.Id == 3)//other
                    {
                        Insert(new PritavikTtxResponsePartner
                        {
                            TtxId = model.Ttx.Id,
                            ResponsePartnerId = p.Id,
                            ResponsePartnerOther = model.OtherResponsePartner,
                        });
                    }
                    else
                    {
                        Insert(new PritavikTtxResponsePartner
                        {
                            TtxId = model.Ttx.Id,
                            ResponsePartnerId = p.Id,

                        });
                    }

                }

                //updating child laboratories
                foreach (PritavikTtxLaboratory lab in model.SelectedLaboratories)
                {
                    // When the model came from LoadModel, these are the copies it made. The
                    // inserts therefore create new rows instead of reusing the entities deleted
                    // above.
                    lab.TtxId = model.Ttx.Id;
                    Insert(lab);
                }

                //updating child contaminats
                foreach (PritavikContaminant c in model.SelectedContaminants)
                {
                    if (c.Id == 47)//other
                    {
                        Insert(new PritavikTtxContaminantClass
                        {
                            TtxId = model.Ttx.Id,
                            ContaminantId = c.Id,
                            ContaminantOther = model.OtherContaminant,
                        });
                    }
                    else
                    {
                        Insert(new PritavikTtxContaminantClass
                        {
                            TtxId = model.Ttx.Id,
                            ContaminantId = c.Id,

                        });
                    }

                }

                //updating child phs event detection systems
                foreach (PritavikPhsTtxEventDetectionSystem phss in model.SelectedEventDetectionSystems)
                {
                    if (phss.IsChecked)
                    {
                        Insert(new PritavikTtxPhsEventDetectionSystem
                        {
                            TtxId = model.Ttx.Id,
                            PhsTtxEventDetectionSystemId = phss.Id,
                        });
                    }
                }

                //updating child particiapnts

                //team members
                foreach (ParticipantRoleViewModel i in model.TeamParticipants)
                {
                    PritavikTtxParticipant s = new PritavikTtxParticipant()
                    {
                        TtxId = model.Ttx.Id,
                        UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(x => x.ParticipantId == i.ParticipantId && x.UtilityId == model.Ttx.UtilityId).Id,
                        RoleId = i.RoleId,
                    };

                    Insert(s);
                }

                //utility personels
                foreach (ParticipantRoleViewModel i in model.UtilityPersonnels)
                {
                    PritavikTtxParticipant s = new PritavikTtxParticipant()
                    {
                        TtxId = model.Ttx.Id,
                        UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(x => x.ParticipantId == i.ParticipantId && x.UtilityId == model.Ttx.UtilityId
                            ).Id,
                        RoleId = i.RoleId,
                    };
                    Insert(s);     
                }
                //observers
                foreach (ParticipantRoleViewModel i in model.Observers)
                {
                    PritavikTtxParticipant s = new PritavikTtxParticipant()
                    {
                        TtxId = model.Ttx.Id,
                        UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(x => x.ParticipantId == i.ParticipantId && x.UtilityId == model.Ttx.UtilityId).Id,
                        RoleId = i.RoleId,
                    };


                    Insert(s);
                }

                //response partners agencies
                foreach (ParticipantRoleViewModel i in model.ResponsePartnerAgencies)
                {
                    PritavikTtxParticipant s = new PritavikTtxParticipant()
                    {
                        TtxId = model.Ttx.Id,
                        UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(x => x.ParticipantId == i.ParticipantId && x.UtilityId == model.Ttx.UtilityId).Id,
                        RoleId = i.RoleId,
                    };
                    
                    Insert(s);
                }

                // Submits the rebuilt child rows; the deletes were submitted earlier in the same
                // transaction.
                SubmitChanges();

                transaction.Commit();
            }
        }

        #endregion

        #region Load lookups

        /// <summary>
        /// Loads the lookups.
        /// </summary>
        /// <param name="model">The m.</param>
        private void LoadLookups(TtxModel model)
        {
            // Each call assigns new collections from these queries to every lookup property on the
            // model, using ApplicationModel's current exercise type and utility.
            model.Objectives = GetObjectivesAsTree(ApplicationModel.ExerciseType, 20);
            model.SopResponsePlans = GetResponsePlans(ApplicationModel.Utility.Id, ResponsePlanType.Sop);
            model.CmpResponsePlans = GetResponsePlans(ApplicationModel.Utility.Id, ResponsePlanType.Cmp);
            model.PritavikFacilityTypes = GetPritavikFacilityTypes();
            model.ComponentTypes = GetComponentTypes();
            model.IncidentTypes = GetIncidentTypes();
            model.SamplingPoints = GetSamplingPoints();
            model.ResponsePartners = GetResponsePartners();
            model.Laboratories = GetLaboratories();
            model.Contaminants = GetContaminants(ApplicationModel.ExerciseType);
            model.AlarmParameters = GetWqmAlarmParameters();
            model.AlarmTypes = GetMainAlarmTypes(ApplicationModel.ExerciseType);
            model.AlertCauses = GetAlertCauses(ApplicationModel.ExerciseType);
            // ESM alarm types are always loaded for ExerciseType.EsmTtx, whatever the current
            // exercise type is.
            model.EsmAlarmTypes = GetMainAlarmTypes(ExerciseType.EsmTtx);
            model.EsmIntrusionAlarmTypes = GetSubAlarmTypes(100);
            model.TeamRoles = GetRoles(RoleType.Team,ApplicationModel.ExerciseType);
            model.UtilityPersonnelRoles = GetRoles(RoleType.UtilityPersonnel,ApplicationModel.ExerciseType);
            model.ObserverRoles = GetRoles(RoleType.Observer,ApplicationModel.ExerciseType);
            // The selected agency roles start empty on every load.
            model.SelectedResponsePartnerAgencyRoles=new ObservableCollection<PritavikRole>();
            // Agency roles are the local, state and federal role lists joined with Union, which
            // drops repeated roles under PritavikRole's equality.
            model.ResponsePartnerAgencyRoles =
                new ObservableCollection<PritavikRole>(GetRoles(RoleType.LocalResponsePartnerAgency, ApplicationModel.ExerciseType)
                    .Union(GetRoles(RoleType.StateResponsePartnerAgency,ApplicationModel.ExerciseType))
                    .Union(GetRoles(RoleType.FederalResponsePartnerAgency, ApplicationModel.ExerciseType)));
            model.SiteCharacterizations = GetTtxSiteCharacterizations();
        }

        /// <summary>
        /// Gets all the wqm standards.
        /// </summary>
        /// <returns>A collection of wqm standarts.</returns>
        public ObservableCollection<PritavikWqmWaterQualityParameter> GetWqmAlarmParameters()
        {
            // Casts the shared unit of work to ModelUnitOfWork to reach the typed entity queries.
            // The whole table is read into the collection with no filter.
            ModelUnitOfWork unitOfWork = (ModelUnitOfWork)UnitOfWork;
            return new ObservableCollection<PritavikWqmWaterQualityParameter>(unitOfWork.PritavikWqmWaterQualityParameters);
        }

        /// <summary>
        /// Gets all the TTX site characterizations.
        /// </summary>
        /// <returns>A collection of TTX site characterizations.</returns>
        public ObservableCollection<PritavikTtxEvidence> GetTtxSiteCharacterizations()
        {
            // Same pattern: all evidence rows, unfiltered.
            ModelUnitOfWork unitOfWork = (ModelUnitOfWork)UnitOfWork;
            return new ObservableCollection<PritavikTtxEvidence>(unitOfWork.PritavikTtxEvidences);
        }

        /// <summary>
        /// Gets the alert causes of an exercise type.
        /// </summary>
        public ObservableCollection<PritavikAlertCause> GetAlertCauses(ExerciseType type)
        {
            ModelUnitOfWork unitOfWork = (ModelUnitOfWork)UnitOfWork;
            // Filters on the enum's numeric value; for example, a type whose value is 5 keeps only
            // causes with ExerciseTypeId 5.
            return new ObservableCollection<PritavikAlertCause>(unitOfWork.PritavikAlertCauses.Where(x => x.ExerciseTypeId == (int)type));
        }

        #endregion

        #region Participants and titles

        /// <summary>
        /// The participants of a TTX whose role is of the given type, one per link row, for the
        /// utility participants listed.
        /// </summary>
        public ObservableCollection<ParticipantRoleViewModel> GetParticipants(RoleType type, int ttxId, List<PritavikUtilityParticipant> utilityParticipants)
        {
            ModelUnitOfWork unitOfWork = (ModelUnitOfWork)UnitOfWork;
            var participants = new ObservableCollection<ParticipantRoleViewModel>();
            var roleTypes = GetRoleTypes();
            // Selects this TTX's link rows whose role has the given role type. Each row is
            // resolved against the supplied list, and rows whose utility participant is absent
            // from that list are skipped rather than failing.
            foreach (PritavikTtxParticipant tp in unitOfWork.PritavikTtxParticipants.Where(x => x.TtxId == ttxId && x.Role.RoleTypeId == (int)type))
            {
                PritavikUtilityParticipant up = utilityParticipants.FirstOrDefault(x => x.Id == tp.UtilityParticipantId);
                if (up == null) continue;
                // The role type name is looked up in GetRoleTypes, which is fetched once before
                // the loop; if no role type matches, null is passed as the name.
                participants.Add(NewParticipantRoleViewModel(up, tp.Role, roleTypes.Where(x => x.Id == tp.Role.RoleTypeId).Select(x => x.Name).FirstOrDefault()));
            }
            return participants;
        }

        /// <summary>
        /// Whether a TTX with this title is stored.
        /// </summary>
        public bool ExistsExerciseWithTitle(string title)
        {
            // Exact equality on Title across all stored TTXs, whatever their utility.
            return ((ModelUnitOfWork)UnitOfWork).PritavikTtxes.Any(x => x.Title == title);
        }

        #endregion

        #region Delete Participants

        /// <summary>
        /// Removes one participant link of a TTX. swId is compared with TtxId, and the view model
        /// supplies ParticipantId and RoleId. Example: swId 8, ParticipantId 12 and RoleId 4 delete
        /// the row with TtxId 8 and RoleId 4 whose utility participant has ParticipantId 12. When
        /// nothing matches, the store is left unchanged.
        /// </summary>
        public void DeleteTtxParticipant(int swId, ParticipantRoleViewModel pViewModel)
        {
            ModelUnitOfWork unitOfWork = (ModelUnitOfWork)UnitOfWork;

            using (var transaction = UnitOfWork.BeginTransaction())
            {
                // Both tables are read into memory and filtered there. The utility participant is
                // matched on ParticipantId and on having a link row for this TTX and role.
                var links = unitOfWork.PritavikTtxParticipants.ToList();
                // Picks the first utility participant with this ParticipantId that also has a link
                // row for this TTX and role. Both tables are fully loaded first.
                var up = unitOfWork.PritavikUtilityParticipants
                    .ToList().FirstOrDefault(x => x.ParticipantId == pViewModel.ParticipantId
                        && links.Any(t => t.TtxId == swId && t.RoleId == pViewModel.RoleId && t.UtilityParticipantId == x.Id));

                // Returning inside the using disposes the transaction without Commit; nothing has
                // been changed at this point.
                if (up == null) return;

                // Reads the link table again to get the row for this TTX, role and utility
                // participant. The null check below skips the delete when no row is found.
                var s = unitOfWork.PritavikTtxParticipants.ToList().FirstOrDefault(
                    x => x.TtxId == swId && x.RoleId == pViewModel.RoleId && x.UtilityParticipantId == up.Id);

                if (s != null)
                    Delete(s);

                // Submits the single delete, and the commit that follows makes it permanent.
                SubmitChanges();

                transaction.Commit();
            }
        }

        #endregion
    }
}
