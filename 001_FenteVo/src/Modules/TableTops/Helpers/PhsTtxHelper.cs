/*
 * Configures the PHS tabletop exercise on top of the generic TtxHelper by supplying the exercise
 * type, the ordered wizard steps, the save and leave prompts, and how to reopen an exercise.
 * CreateWorkflow gives every step view the same Model instance, plus the shared Service where a
 * step takes one, so data entered in one step is visible in the others. ReloadExercise does not
 * reset the current helper. Instead it dispatches a ReplaceMainContent event carrying a new PhsTtx
 * view built for the given exercise and step.
 */
using System;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Validators;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.TableTops.Helpers
{
    public class PhsTtxHelper : TtxHelper<IPhsTtx, PhsTtxModel, PhsTtxService, PhsTtxModelValidator>
    {
        #region Constructor

        /// <summary>
        /// Starts a new exercise; the second constructor opens an existing one by id at a given
        /// step.
        /// </summary>
        public PhsTtxHelper(PhsTtx view) : base(view, ExerciseType.PhsTtx) { }

        public PhsTtxHelper(PhsTtx view, int ttxId, int step)
            : base(view, ttxId, ExerciseType.PhsTtx, step)
        {
        }

        #endregion

        #region Abstract Methods

        /// <summary>
        /// creates workflow with all steps and their details
        /// </summary>
        /// <returns></returns>
        protected override Workflow<ExerciseStep> CreateWorkflow()
        {
            // Steps are added in display order with increasing ids. Ids 31 to 33 fall between
            // steps 3 and 4 under scenario development and pass an extra argument of 2, and the
            // final confirmation uses id 1000 with three false flags.
            var newWorkflow = new Workflow<ExerciseStep>();
            newWorkflow.AddStep(new ExerciseStep(10, "1. Identify Objectives", new IdentifyObjectives(Model, Service), true));
            newWorkflow.AddStep(new ExerciseStep(20, "2. Identify Response Procedures", new Shared.Views.IdentifyResponseProcedures(Model)));
            newWorkflow.AddStep(new ExerciseStep(30, "3. Develop TTX Scenario", new PhsScenarioIntro()));
            newWorkflow.AddStep(new ExerciseStep(31, "Identify Data Stream", new PhsDataStreams(Model, Service), 2));
            newWorkflow.AddStep(new ExerciseStep(32, "PHS Alert Information", new PhsAlertInformation(Model, Service), 2));
            newWorkflow.AddStep(new ExerciseStep(33, "Identify Scenario", new PhsIdentifyScenario(Model, Service), 2));
            newWorkflow.AddStep(new ExerciseStep(50, "4. Identify Participants", new IdentifyParticipants(Model, Service)));
            newWorkflow.AddStep(new ExerciseStep(60, "5. Set TTX Date and Time", new SetDateTime(Model)));
            newWorkflow.AddStep(new ExerciseStep(70, "6. Prepare the TTX Documents", new PrepareDocuments(Model)));
            newWorkflow.AddStep(new ExerciseStep(80, "7. Conduct the TTX", new ConductTtx(Model)));
            newWorkflow.AddStep(new ExerciseStep(90, "8. Conduct the Hot Wash", new HotWash(Model)));
            newWorkflow.AddStep(new ExerciseStep(100, "9.  Prepare the After Action Report and Conduct the After Action Conference", new AfterActionReport(Model)));
            newWorkflow.AddStep(new ExerciseStep(1000, "10. Confirmation", new Shared.Views.Confirmation("PHS Exercise"), false, false, false));
            return newWorkflow;
        }

        /// <summary>
        /// Overrides the texts that TtxHelper declares for this exercise type: one confirms a save,
        /// the other asks whether to save before leaving.
        /// </summary>
        protected override string SaveMessage
        {
            get { return "Your PHS TableTop Exercise was successfully saved in the database."; }
        }

        protected override string HomeMessage
        {
            get { return "Your PHS TableTop Exercise may have not been saved. Do you want to save it before proceeding?"; }
        }

        #endregion

        public override void ReloadExercise(int exerciseId, int step)
        {
            // A fresh PhsTtx view for the exercise and step is placed in the event's Content
            // attribute and dispatched for whichever handler listens for ReplaceMainContent.
            var reloadExerciseEvent = new Event("ReplaceMainContent");
            reloadExerciseEvent.Attributes["Content"] = new PhsTtx(exerciseId, step);
            EventDispatcher.DispatchEvent(reloadExerciseEvent);
        }
    }
}
