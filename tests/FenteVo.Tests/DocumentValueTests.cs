using System;
using FenteVo.Modules.Drills.Esm;
using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.TableTops.Documents.Shared;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using Xunit;

namespace FenteVo.Tests
{
    /// <summary>
    /// The generated documents print what the user entered: a time of day as a time, the text
    /// typed beside an "Other" choice, and the CMP tabletop's contaminant and laboratories. The
    /// exercises are the ones DrillDocumentTests and TtxDocumentTests save and reload.
    /// </summary>
    [Collection(TestDatabase.Collection)]
    public class DocumentValueTests
    {
        /// <summary>
        /// Printed with the current culture's short time format, so the expected text follows the
        /// machine's culture. Only the time of day is meant to appear.
        /// </summary>
        private static readonly string Time = new DateTime(1900, 1, 1, 9, 30, 0).ToShortTimeString();

        [Fact]
        public void ADrillDocumentPrintsItsTimesWithoutTheStorageDate()
        {
            // Constructed for its setup (database, utility, participants); disposing it closes the
            // unit of work the drill was reloaded in.
            using (var drills = new DrillDocumentTests())
            {
                var text = drills.Write(typeof(EsmExercisePlan), drills.SavedDrill(ExerciseType.EsmDrill));

                Assert.Contains("Start Time: " + Time + "\n", text);
                // The stored date part is 1900, so its absence shows the date is not printed.
                Assert.DoesNotContain("1900", text);
            }
        }

        [Fact]
        public void ADrillDocumentPrintsTheTextTypedBesideAnOtherFacilityType()
        {
            using (var drills = new DrillDocumentTests())
                Assert.Contains("Facility Type: Other - Pump house", drills.Write(typeof(EsmReviewDocument), drills.SavedDrill(ExerciseType.EsmDrill)));
        }

        [Fact]
        public void AnIntrusionAlertWhoseVideoQuestionIsUnansweredPrintsItsTypeAlone()
        {
            // Built only for its setup; the instance itself is never used.
            using (new DrillDocumentTests())
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var model = new EsmDrillService(unitOfWork).CreateModel();
                Assert.Equal("Intrusion", new DrillDocumentHelper().GetEsmAlertType(new PritavikEsmDrill { AlarmTypeId = 3 }, model));
            }
        }

        [Fact]
        public void ACmpSituationManualHoldsTheContaminantAndTheTypedLaboratories()
        {
            using (var ttxs = new TtxDocumentTests())
            {
                var text = ttxs.Write(typeof(CmpSitMan), ttxs.SavedTtx(ExerciseType.CmpTtx));

                Assert.Contains("Ricin\n5 mg/L\nHydrant 12\n" + Time, text);
                Assert.Contains("Other - Bayside Lab, Other - Delta Lab", text);
            }
        }
    }
}
