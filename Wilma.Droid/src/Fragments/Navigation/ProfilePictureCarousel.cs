/*
 * Fills up to three account avatar slots in a navigation view with user photos and accessibility
 * text, and passes a chosen account to the parent fragment. Slots are registered in order with
 * AddContainer before InitAccountImages maps the first three users onto slots 0 to 2. Resources
 * must be set first, because photo drawables are built from it. Avatars of users whose server is
 * not logged in are shown in grey.
 */
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using static Wilma.Lib.V2.Constants.Enumerators;

namespace Wilma.Droid.Fragments.Navigation;

internal class ProfilePictureCarousel : IAccountSelectedListener
{
	private readonly INavigationViewModel _viewModel;
	private List<AccountImage?> _accountImages = [];
	private readonly IAccountChangedListener _accountChangeListener;
	public ProfilePictureCarousel(AndroidX.Fragment.App.Fragment parent, INavigationViewModel viewModel)
	{
		_viewModel = viewModel;
		try
		{
			// The parent must implement IAccountChangedListener; a failed cast is rethrown with
			// the parent's class name to state that need.
			_accountChangeListener = (IAccountChangedListener)parent;
		}
		catch
		{
			throw new InvalidCastException($"{parent.Class.Name} must implement OnAccountChangedListener");
		}
	}

	public Android.Content.Res.Resources Resources { get; set; } = null!;

	public void InitAccountImages(List<UserModel> userModels)
	{
		// Each index is handled on its own: with two users and three slots, slots 0 and 1 are
		// filled and slot 2 keeps its earlier visibility and image, since nothing here hides a
		// slot.
		UpdateAccountImage(0, userModels.ElementAtOrDefault(0));
		UpdateAccountImage(1, userModels.ElementAtOrDefault(1));
		UpdateAccountImage(2, userModels.ElementAtOrDefault(2));
	}

	private void UpdateAccountImage(int index, UserModel? person)
	{
		if (person == null)
			return;

		// A user with no registered slot is skipped, for example index 2 when only two containers
		// were added.
		var imageView = _accountImages.ElementAtOrDefault(index);

		if (imageView == null)
			return;

		imageView.ImageView.Visibility = Android.Views.ViewStates.Visible;
		CreateAccountImage(imageView.ImageView, person);
		imageView.person = person;

		// Slot 0 holds the selected user, so only its description adds the localized selected text
		// after the name and level.
		imageView.ImageView.ContentDescription = index == 0
			? $"{person.Name} {NavigationDrawerFragment.UserLevelHelper.GetUserLevelText(person.UserType)} {LocalizationHelper.GetLocalizedText("selected_user_text")}"
			: person.Name + " " + NavigationDrawerFragment.UserLevelHelper.GetUserLevelText(person.UserType);

	}

	public void SelectAccount(UserModel person)
	{
		AccountSelected(person);
	}

	public void AccountSelected(UserModel person)
	{
		_accountChangeListener.OnAccountChanged(person);
	}

	private void CreateAccountImage(Android.Widget.ImageView imageView, UserModel? person)
	{
		imageView.SetImageDrawable(null);
		if (person == null)
			return;

		// A missing server counts as not logged in, so that avatar is greyed too.
		var status = (_viewModel.SessionService.ServerForRole(person)?.LoginStatus ?? LoginStatus.NotLoggedIn) == LoginStatus.LoggedIn;

		if (status == false)
		{
#pragma warning disable CA1416
			using var colormatrix = new Android.Graphics.ColorMatrix();
#pragma warning restore CA1416
			// Saturation 0 removes all colour and gives a greyscale avatar; logged-in avatars have
			// any earlier filter cleared, because the image views are reused.
			colormatrix.SetSaturation(0.0f);
#pragma warning disable CA1416 // Validate platform compatibility
			using var colorFilter = new Android.Graphics.ColorMatrixColorFilter(colormatrix);
#pragma warning restore CA1416 // Validate platform compatibility
			imageView.SetColorFilter(colorFilter);
		}
		else
		{
			imageView.ClearColorFilter();
		}

		// Empty photo bytes fall back to the default person icon, the same as having no photo.
		if (person.Photo is { } photoBytes && photoBytes.Any())
		{
#pragma warning disable CA1416
			using var bitmap = Android.Graphics.BitmapFactory.DecodeByteArray(photoBytes, 0, photoBytes.Length);
#pragma warning restore CA1416
			imageView.SetImageDrawable(new Android.Graphics.Drawables.BitmapDrawable(Resources, bitmap));
		}
		else
		{
			imageView.SetImageResource(Resource.Drawable.ic_person_black);
		}
	}

	internal void AddContainer(Android.Widget.LinearLayout pic_container)
	{
		AccountImage accountImage = new AccountImage(this)
		{
			container = pic_container,
			ImageView = pic_container.GetChildAt(0) as Android.Widget.ImageView
		};
		// Each avatar gets the delegate that changes the actions it reports to accessibility
		// services.
		accountImage.ImageView.SetAccessibilityDelegate(new AvatarImageAccessibilityDelegate());

		_accountImages.Add(accountImage);
	}
}

/// <summary>
/// Custom delegate for accessibility of the account images in the carousel.
/// </summary>
internal class AvatarImageAccessibilityDelegate : Android.Views.View.AccessibilityDelegate
{
	public override void OnInitializeAccessibilityNodeInfo(Android.Views.View? host, Android.Views.Accessibility.AccessibilityNodeInfo? info)
	{
		// Base initialisation runs first so the node is filled in before its click action is
		// removed and the action labelled with the localized refresh_roles text is added.
		base.OnInitializeAccessibilityNodeInfo(host, info);
		info!.RemoveAction(Android.Views.Accessibility.AccessibilityNodeInfo.AccessibilityAction.ActionClick);
		var customAction = new Android.Views.Accessibility.AccessibilityNodeInfo.AccessibilityAction(16, LocalizationHelper.GetLocalizedText("refresh_roles"));
		info.AddAction(customAction);
	}
}
