/*
 * Checks three shared pieces of the application, none of which touch the database: the static
 * event dispatcher, validation on a view-model base class through a FluentValidation validator,
 * and the file logger singleton.
 */
using System;
using System.IO;
using FenteVo.Source.Events;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using FluentValidation;
using Xunit;

namespace FenteVo.Tests
{
    public class FoundationTests
    {
        [Fact]
        public void ReplaceMainContentReachesItsHandlerUntilRemoved()
        {
            object received = null;
            // The handler copies the event's "Content" attribute, so received shows whether a
            // dispatch reached it and with what value.
            Action<Event> handleEvent = e => received = e.Attributes["Content"];
            EventDispatcher.AddEventHandler("ReplaceMainContent", handleEvent);

            var replace = new Event("ReplaceMainContent");
            replace.Attributes["Content"] = "home";
            EventDispatcher.DispatchEvent(replace);
            Assert.Equal("home", received);

            // The handler is removed with the same delegate instance that was added; redispatching
            // the same event must then leave received null.
            EventDispatcher.RemoveEventHandler("ReplaceMainContent", handleEvent);
            received = null;
            EventDispatcher.DispatchEvent(replace);
            Assert.Null(received);
        }

        private class Named : BaseViewModel
        {
            public string Name { get; set; }
        }

        private class NamedValidator : AbstractValidator<Named>
        {
            public NamedValidator()
            {
                RuleFor(n => n.Name).NotEmpty().WithMessage("Name is required");
            }
        }

        [Fact]
        public void ValidateCollectsFailuresAndClearErrorsEmptiesThem()
        {
            var model = new Named();
            // Validate takes both the model type and the validator type; with Name unset, the
            // NotEmpty rule yields exactly one failure.
            model.Validate<Named, NamedValidator>(model);
            Assert.True(model.HasErrors);
            Assert.Equal("Name is required", Assert.Single(model.Errors).ErrorMessage);

            model.ClearErrors();
            Assert.False(model.HasErrors);
        }

        [Fact]
        public void FileLoggerWritesTheExceptionToItsLog()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            // Initialize comes before Log, and Dispose comes before the read, because the test
            // expects the message to be on disk by then.
            FileLogger.Instance.Initialize(path);
            FileLogger.Instance.Log(new InvalidOperationException("the disk is full"));
            FileLogger.Instance.Dispose();

            Assert.Contains("the disk is full", File.ReadAllText(path));
            File.Delete(path);
        }
    }
}
