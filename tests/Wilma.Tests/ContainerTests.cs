/*
 * Checks that the Autofac container from TestHost.BuildContainer can build each contract the
 * screens ask for, and that services holding shared state come back as one instance per container.
 * The V1, V2 and Recipient aliases keep message contracts with equal names in different namespaces
 * apart.
 */
using Autofac;
using Wilma.Core;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.Services.Contracts;
using V1 = Wilma.Core.ViewModels.Contracts.Messaging.V1;
using V2 = Wilma.Core.ViewModels.Contracts.Messaging.V2;
using Recipient = Wilma.Core.ViewModels.Contracts.Messaging.Recipient;

namespace Wilma.Tests;

public class ContainerTests
{
    /// <summary>
    /// Each type is resolved in a fresh container. A missing registration or dependency throws from
    /// Resolve and fails that case. IsAssignableFrom checks that the returned object implements the
    /// requested contract.
    /// </summary>
    [Theory]
    [InlineData(typeof(IMainViewModel))]
    [InlineData(typeof(IAddAccountViewModel))]
    [InlineData(typeof(V1.IMessageViewModel))]
    [InlineData(typeof(IMessageViewModel))]
    [InlineData(typeof(IMfaViewModel))]
    [InlineData(typeof(IAnnouncementViewModel))]
    [InlineData(typeof(ILessonNoteDetailsViewModel))]
    [InlineData(typeof(ILessonNoteEditorViewModel))]
    [InlineData(typeof(IAbsenceViewModel))]
    [InlineData(typeof(IReservationCreatorViewModel))]
    [InlineData(typeof(IReservationDayViewModel))]
    [InlineData(typeof(IReservationEditViewModel))]
    [InlineData(typeof(IFrontPageViewModel))]
    [InlineData(typeof(IMessageListViewModel))]
    [InlineData(typeof(V1.IMessageListViewModel))]
    [InlineData(typeof(V2.IMessageThreadViewModelV2))]
    [InlineData(typeof(V2.IMessageOpenedStateViewModel))]
    [InlineData(typeof(Recipient.IRecipientViewModel))]
    [InlineData(typeof(IScheduleViewModel))]
    [InlineData(typeof(IReservationsViewModel))]
    [InlineData(typeof(IGroupViewModel))]
    [InlineData(typeof(IGroupDetailViewModel))]
    [InlineData(typeof(IExamViewModel))]
    [InlineData(typeof(ISchoolListViewModel))]
    [InlineData(typeof(IAppointmentViewModel))]
    [InlineData(typeof(IBaseViewModel))]
    [InlineData(typeof(INavigationViewModel))]
    [InlineData(typeof(ISurveyViewModel))]
    [InlineData(typeof(IReLoginViewModel))]
    [InlineData(typeof(ISettingsViewModel))]
    [InlineData(typeof(IUserAccountManager))]
    [InlineData(typeof(ISettingsService))]
    [InlineData(typeof(ITokenHandler))]
    public void ScreensResolveTheirViewModels(Type type)
    {
        using var container = TestHost.BuildContainer();
        Assert.IsAssignableFrom(type, container.Resolve(type));
    }

    /// <summary>
    /// Resolving twice in the same container and comparing with Assert.Same fails if either service
    /// is built anew per resolve.
    /// </summary>
    [Fact]
    public void SharedStateIsOneInstance()
    {
        using var container = TestHost.BuildContainer();
        Assert.Same(container.Resolve<Wilma.Core.Services.Contracts.ISessionService>(), container.Resolve<Wilma.Core.Services.Contracts.ISessionService>());
        Assert.Same(container.Resolve<IRestClientProvider>(), container.Resolve<IRestClientProvider>());
    }
}
