/*
 * Sets up the WQM tabletop exercise on top of the shared TtxHelper. It gives the base the view and
 * exercise type, plus an exercise id and step when an existing exercise is reopened. It also
 * supplies the ordered workflow steps, the save and leave messages, and how to reload an exercise
 * into the main content area.
 */
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Validators;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.Utilities;
using Mindscape.LightSpeed;
using System;

namespace FenteVo.Modules.TableTops.Helpers
{
    public class WqmTtxHelper : TtxHelper<IWqmTtx, WqmTtxModel, WqmTtxService, WqmTtxModelValidator>
    {
        #region Constructor
        public WqmTtxHelper(WqmTtx view)
            : base(view, ExerciseType.WqmTtx)
        {

        }

        public WqmTtxHelper(WqmTtx view, int ttxId, int step)
            : base(view, ttxId, ExerciseType.WqmTtx, step)
        {

        }

        /// <summary>
        /// Steps are added in display order with numeric ids that skip values. The ids 31 and 32
        /// place the scenario and alert-information pages between the scenario intro (30) and
        /// participants (50).
        /// </summary>
        protected override FenteVo.Source.Utilities.Workflow<FenteVo.Modules.Shared.Helpers.ExerciseStep> CreateWorkflow()
        {
            Workflow<ExerciseStep> workflow = new Workflow<ExerciseStep>();
            workflow.AddStep(new ExerciseStep(10, "1. Identify Objectives", new IdentifyObjectives(Model, Service), true));
            workflow.AddStep(new ExerciseStep(20, "2. Identify Utility Response Procedures", new IdentifyResponseProcedures(Model)));
            workflow.AddStep(new ExerciseStep(30, "3. Develop WQM Scenario", new WqmScenarioIntro(Model)));
            workflow.AddStep(new ExerciseStep(31, "Identify Scenario", new WqmIdentifyScenarios(Model, Service), 2));
            workflow.AddStep(new ExerciseStep(32, "WQM Alert Information", new WqmAlertInformation(Model, Service), 2));
            workflow.AddStep(new ExerciseStep(50, "4. Identify Participants", new IdentifyParticipants(Model, Service)));
            workflow.AddStep(new ExerciseStep(60, "5. Set TTX Date and Time", new SetDateTime(Model)));
            workflow.AddStep(new ExerciseStep(70, "6. Prepare the TTX Documents", new PrepareDocuments(Model)));
            workflow.AddStep(new ExerciseStep(80, "7. Conduct the TTX", new ConductTtx(Model)));
            workflow.AddStep(new ExerciseStep(90, "8. Conduct the Hot Wash", new HotWash(Model)));
            workflow.AddStep(new ExerciseStep(100, "9.  Prepare the After Action Report and Conduct the After Action Conference", new AfterActionReport(Model)));
            // The last step uses id 1000 so it stays after every numbered step, with three flags
            // set to false.
            workflow.AddStep(new ExerciseStep(1000, "10. Confirmation", new Confirmation("WQM Exercise"), false, false, false));

            return workflow;
        }

        protected override string SaveMessage
        {
            get
            {
                return "Your WQM TableTop Exercise was successfully saved in the database.";
            }
        }

        protected override string HomeMessage
        {
            get
            {
                return "Your WQM TableTop Exercise may have not been saved. Do you want to save it before proceeding?";
            }
        }

        #endregion Constructor

        #region Public function
        /// <summary>
        /// Reloads by sending a ReplaceMainContent event that carries a new WqmTtx view for the
        /// given id and step, so this helper's current state is not reused.
        /// </summary>
        public override void ReloadExercise(int exerciseId, int step)
        {
            Event ev = new Event("ReplaceMainContent");
            ev.Attributes["Content"] = new WqmTtx(exerciseId, step);
            EventDispatcher.DispatchEvent(ev);
        }
        #endregion
    }
}
