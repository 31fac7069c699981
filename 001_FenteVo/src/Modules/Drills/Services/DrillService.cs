/*
 * Links a drill's participants to their utility records. MapParticipants picks, for each of four
 * role lists, the first participant whose utility record belongs to the drill's utility. It passes
 * each one to MapParticipant, which reuses or creates a drill-participant row and stores it on the
 * model. New rows are only queued with InsertOnSubmit.
 */
using System.Linq;
using System.Windows;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Utilities;
using Mindscape.LightSpeed.Querying;
using FenteVo.Modules.Shared.Services;
using FenteVo.Source.Messages;
using FenteVo.Modules.Drills.Messages;
using Microsoft.Win32;
using FluentValidation;
using FenteVo.Modules.Shared.Helpers;

namespace FenteVo.Modules.Drills.Services
{
    public class DrillService : ExerciseService, IDrillService
    {
        /// <summary>
        /// Each query yields the first view-model participant, in list order, whose utility record
        /// has the drill's UtilityId; participants of other utilities are skipped, and a list with
        /// no match gives null.
        /// </summary>
        private void MapParticipants(DrillModel model)
        {
            // The typed range variable casts each list element to ParticipantRoleViewModel, so an
            // element of another type throws when the query runs.
            var chief = (from ParticipantRoleViewModel i in model.UtilityManagementTimeoutControllers
                           join utilityParticipant in UtilityParticipants on i.ParticipantId equals utilityParticipant.ParticipantId
                           where utilityParticipant.UtilityId == model.Drill.UtilityId
                           select utilityParticipant).FirstOrDefault();

            var controller = (from ParticipantRoleViewModel i in model.Controllers
                                join utilityParticipant in UtilityParticipants on i.ParticipantId equals utilityParticipant.ParticipantId
                                where utilityParticipant.UtilityId == model.Drill.UtilityId
                                select utilityParticipant).FirstOrDefault();

            var fieldOfficer = (from ParticipantRoleViewModel i in model.FieldOfficers
                                  join utilityParticipant in UtilityParticipants on i.ParticipantId equals utilityParticipant.ParticipantId
                                  where utilityParticipant.UtilityId == model.Drill.UtilityId
                                  select utilityParticipant).FirstOrDefault();

            var controlOperator = (from ParticipantRoleViewModel i in model.ControlOperators
                                     join utilityParticipant in UtilityParticipants on i.ParticipantId equals utilityParticipant.ParticipantId
                                     where utilityParticipant.UtilityId == model.Drill.UtilityId
                                     select utilityParticipant).FirstOrDefault();

            var drillId = model.Drill.Id;

            // Each call sets one of Chief, Controller, FieldOfficer or ControlOperator, chosen by
            // the role type.
            MapParticipant(
                RoleType.FieldExerciseController,
                model,
                controller,
                drillId
                );

            MapParticipant(
                RoleType.ChiefExerciseController,
                model,
                chief,
                drillId
                );

            MapParticipant(
                RoleType.FieldOfficer,
                model,
                fieldOfficer,
                drillId
                );

            MapParticipant(
                RoleType.ControlOperator,
                model,
                controlOperator,
                drillId
                );
        }

        /// <summary>
        /// Sets the model property for one role. With a utility participant, it reuses the row
        /// matching role, drill and utility participant, or creates one. Without one, the property
        /// falls back to any existing row of that role for the drill, or to null.
        /// </summary>
        private void MapParticipant(RoleType type, DrillModel model, PritavikUtilityParticipant uParticipant, int drillId)
        {
            if (uParticipant == null)
            {
                // Example: with no controller of the drill's utility chosen for drill 7,
                // model.Controller becomes drill 7's existing FieldExerciseController row, or null
                // if there is none.
                switch (type)
                {
                    case RoleType.ChiefExerciseController:
                        model.Chief = DrillParticipants.FirstOrDefault(
                            x =>
                                x.RoleId == (int)RoleType.ChiefExerciseController &&
                                x.DrillId == drillId);
                        break;
                    case RoleType.FieldExerciseController:
                        model.Controller = DrillParticipants.FirstOrDefault(
                            x =>
                                x.RoleId == (int)RoleType.FieldExerciseController &&
                                x.DrillId == drillId);
                        break;
                    case RoleType.FieldOfficer:
                        model.FieldOfficer = DrillParticipants.FirstOrDefault(
                            x =>
                                x.RoleId == (int)RoleType.FieldOfficer &&
                                x.DrillId == drillId);
                        break;
                    case RoleType.ControlOperator:
                        model.ControlOperator = DrillParticipants.FirstOrDefault(
                            x =>
                                x.RoleId == (int)RoleType.ControlOperator &&
                                x.DrillId == drillId);
                        break;
                }

                // This return means no row is ever created for a missing participant.
                return;
            }

            // The match needs all three keys, so the same person in another role, or another
            // person in this role, is not reused.
            var d = DrillParticipants.FirstOrDefault(
                x =>
                    x.RoleId == (int)type &&
                    x.DrillId == drillId &&
                    x.UtilityParticipantId == uParticipant.Id);

            // A new row is queued for insert and also assigned to the model below, so the model
            // refers to it before any save.
            if (d == null)
            {
                d = new PritavikDrillParticipant
                {
                    DrillId = drillId,
                    UtilityParticipantId = uParticipant.Id,
                    RoleId = (int)type
                };

                DrillParticipants.InsertOnSubmit(d);
            }

            // A role type other than these four leaves the model unchanged, although a new row may
            // already have been queued.
            switch (type)
            {
                case RoleType.ChiefExerciseController:
                    model.Chief = d;
                    break;
                case RoleType.FieldExerciseController:
                    model.Controller = d;
                    break;
                case RoleType.FieldOfficer:
                    model.FieldOfficer = d;
                    break;
                case RoleType.ControlOperator:
                    model.ControlOperator = d;
                    break;
            }
        }

        /// <summary>
        /// Returns the first participant of the drill's utility, or queues a new one of that
        /// utility. The roleTypeId argument is never read.
        /// </summary>
        private PritavikUtilityParticipant MapParticipant(int roleTypeId, DrillModel model)
        {
            var up = UtilityParticipants.FirstOrDefault(x => x.UtilityId == model.Drill.UtilityId);

            // Creating a record here means the method never returns null.
            if (up == null)
            {
                up = new PritavikUtilityParticipant { UtilityId = model.Drill.UtilityId };
                UtilityParticipants.InsertOnSubmit(up);
            }
            return up;
        }

        /// <summary>
        /// Returns the drill-participant row that links a view-model participant, by its
        /// ParticipantId and RoleId, to the drill, reusing an existing row or queuing a new one.
        /// </summary>
        private PritavikDrillParticipant MapMemberParticipant(ParticipantRoleViewModel pViewModel, int drillId)
        {
            // This lookup ignores the utility, so the first record of that participant from any
            // utility is used.
            var up =
                UtilityParticipants.FirstOrDefault(
                    x => x.ParticipantId == pViewModel.ParticipantId);

            // If the participant has no utility record, no link is made and null is returned.
            if (up == null)
                return null;

            // Reuse needs the same drill, role and utility participant.
            var mem = DrillParticipants.FirstOrDefault(x => x.DrillId == drillId && x.RoleId == pViewModel.RoleId && x.UtilityParticipantId == up.Id);

            if (mem != null) return mem;

            mem = new PritavikDrillParticipant
            {
                DrillId = drillId,
                UtilityParticipantId = up.Id,
                RoleId = pViewModel.RoleId
            };
            DrillParticipants.InsertOnSubmit(mem);

            return mem;
        }

    }
}
