/*
 * Configures the ESM tabletop exercise on top of the generic TtxHelper. It fixes the exercise type
 * and the view, model, service and validator types, and it builds the workflow of steps, each
 * pairing a number, a title and the view to show. The two constructors differ only in passing an
 * exercise id and a starting step to the base. The save and home prompts supply ESM wording, and
 * reloading swaps the main content for a fresh EsmTtx view through the event dispatcher.
 */
using System;

using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Validators;
using FenteVo.Modules.TableTops.Views;

using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.TableTops.Helpers
{
    public class EsmTtxHelper : TtxHelper<IEsmTtx, EsmTtxModel, EsmTtxService, EsmTtxModelValidator> 
    {
        public EsmTtxHelper(EsmTtx view)
            : base(view, ExerciseType.EsmTtx)
        { 
        }

        public EsmTtxHelper(EsmTtx view, int ttxId, int step)
            : base(view, ttxId, ExerciseType.EsmTtx,step) 
        { 
        }

        /// <summary>
        /// Step numbers rise in the order steps are added. The views that need data access
        /// (objectives, both ESM scenario views and participants) also receive the service.
        /// </summary>
        protected override Workflow<ExerciseStep> CreateWorkflow()
        {
            Workflow<ExerciseStep> workflow = new Workflow<ExerciseStep>();

            workflow.AddStep(new ExerciseStep(10, "1. Identify Objectives", new IdentifyObjectives(this.Model, this.Service), true));
            workflow.AddStep(new ExerciseStep(20, "2. Identify Utility Response Procedures", new IdentifyResponseProcedures(this.Model)));
            workflow.AddStep(new ExerciseStep(30, "3. Develop TTX Scenario", new EsmScenarioIntro(this.Model)));
            workflow.AddStep(new ExerciseStep(31, "Identify Scenario", new EsmIdentifyScenarios(this.Model, this.Service), 2));
            workflow.AddStep(new ExerciseStep(32, "ESM Alert Information", new EsmAlertInformation(this.Model, this.Service), 2));
            workflow.AddStep(new ExerciseStep(50, "4. Identify Participants", new IdentifyParticipants(this.Model, this.Service)));
            workflow.AddStep(new ExerciseStep(60, "5. Set TTX Date and Time", new SetDateTime(this.Model)));
            workflow.AddStep(new ExerciseStep(70, "6. Prepare TTX Documents", new PrepareDocuments(this.Model)));
            workflow.AddStep(new ExerciseStep(80, "7. Conduct the TTX", new ConductTtx(this.Model)));
            workflow.AddStep(new ExerciseStep(90, "8. Conduct the Hot Wash", new HotWash(this.Model)));
            workflow.AddStep(new ExerciseStep(100, "9. Prepare the After Action Report and Conduct the After Action Conference", new AfterActionReport(this.Model)));
            // The confirmation step is the only one built with canGoBack, canProceed and
            // enableReporting all false.
            workflow.AddStep(new ExerciseStep(1000, "10. Confirmation", new Confirmation("ESM Exercise"), canGoBack: false, canProceed: false, enableReporting: false));

            return workflow;
        }

        protected override string SaveMessage
        {
            get { return "Your ESM TableTop Exercise was successfully saved in the database."; }
        }

        protected override string HomeMessage
        {
            get { return "Your ESM TableTop Exercise may have not been saved. Do you want to save it before proceeding?"; }
        }

        /// <summary>
        /// Instead of refreshing this helper, it dispatches ReplaceMainContent with a new EsmTtx
        /// view built for the given exercise id and step, and leaves the swap to whatever handles
        /// that event.
        /// </summary>
        public override void ReloadExercise(int exerciseId, int step)
        {
            Event replaceEvent = new Event("ReplaceMainContent");
            replaceEvent.Attributes["Content"] = new EsmTtx(exerciseId, step);
            EventDispatcher.DispatchEvent(replaceEvent);
        }
    }
}
