using System.Collections.Generic;
using System.Linq;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;
using AndroidX.Fragment.App;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Math = System.Math;

namespace Wilma.Droid.Fragments;

/// <summary>
/// Shows up to three account panes registered through AddContainer and forwards selections to the
/// parent fragment's IAccountChangedListener.
/// </summary>
internal class ProfilePictureCarousel : IAccountSelectedListener
{
    private IAccountChangedListener _accountChangeListener;
    private readonly INavigationViewModel _viewModel;

    public Resources Resources { get; set; }

    public ProfilePictureCarousel(Fragment parent, INavigationViewModel viewModel)
    {
        _viewModel = viewModel;
        // The parent fragment must implement IAccountChangedListener; a failed cast is rethrown as
        // InvalidCastException naming the parent class.
        try
        {
            _accountChangeListener = (IAccountChangedListener) parent;
        }
        catch
        {
            throw new System.InvalidCastException(parent.Class.Name + " must implement OnAccountChangedListener");
        }
    }

    /// <summary>
    /// Initializes the account images with the first three persons.
    /// </summary>
    public void InitAccountImages(List<UserModel> userModels)
    {
        // Update each account image with the corresponding person
        UpdateAccountImage(0, userModels.ElementAtOrDefault(0));
        // ElementAtOrDefault yields null past the end of the list, so with fewer than three users
        // the remaining panes are left untouched.
        UpdateAccountImage(1, userModels.ElementAtOrDefault(1));
        UpdateAccountImage(2, userModels.ElementAtOrDefault(2));
    }

    /// <summary>
    /// Updates the account image at the specified index with the given person.
    /// </summary>
    /// <param name="index">The index of the account image to update.</param>
    /// <param name="person">The person to associate with the account image.</param>
    private void UpdateAccountImage(int index, UserModel person)
    {
        // A null person leaves the pane in whatever visibility and image it already had.
        if (person == null)
        {
            // Don't show this account pane
            return;
        }

        // Indexes with no registered container are skipped, so calling this before AddContainer
        // does nothing.
        var account = _accountImages.ElementAtOrDefault(index);
        if (account == null)
        {
            // guard
            return;
        }

        // Show this account also
        account.ImageView!.Visibility = Android.Views.ViewStates.Visible;
        CreateAccountImage((ImageView) account.ImageView!, person);
        account.person = person;
        // Only pane 0 gets the "selected" suffix in its description, so the first user in the list
        // is treated as the current one.
        account.ImageView.ContentDescription = index == 0
            ? $"{person.Name} {LocalizationHelper.GetLocalizedText("selected_user_text")}"
            : person.Name;
    }

    public void SelectAccount(UserModel person)
    {
        AccountSelected(person);
    }

    public void AccountSelected(UserModel person)
    {
        _accountChangeListener.OnAccountChanged(person);
    }

    private void CreateAccountImage(ImageView imageView, UserModel person)
    {
        // Clear previous image if any
        imageView.SetImageDrawable(null);

        if (person == null)
        {
            return;
        }

        // Any login status other than OK, including no server for the role, shows the picture
        // desaturated.
        if (_viewModel.SessionService.ServerForRole(person) is not { LoginStatus: LoginStatus.OK })
        {
            // Set B/W filter
            using (var filter = new ColorMatrix())
            {
                filter.SetSaturation(0);
                using var blackAndWhiteFilter = new ColorMatrixColorFilter(filter);
                imageView.SetColorFilter(blackAndWhiteFilter);
            }
        }
        else
        {
            // OK state, no filter
            imageView.ClearColorFilter();
        }

        // Load image
        if (person.Photo != null && person.Photo.Any())
        {
            // The decoded bitmap is disposed after being wrapped, and Resources must be set before
            // this runs so the drawable gets the right density.
            using var bitMap = BitmapFactory.DecodeByteArray(person.Photo, 0, person.Photo.Length);
            imageView.SetImageDrawable(new BitmapDrawable(Resources, bitMap));
        }
        else
        {
            // Default placeholder image
            imageView.SetImageResource(Resource.Drawable.placeholder);
        }
    }

    /// <summary>
    /// Expects the container's first child to be the ImageView; registration order decides which
    /// index each pane gets.
    /// </summary>
    internal void AddContainer(LinearLayout pic_container)
    {
        var account = new AccountImage(this)
        {
            container = pic_container,
            ImageView = pic_container.GetChildAt(0) as ImageView
        };
        account.ImageView!.SetAccessibilityDelegate(new AvatarImageAccessibilityDelegate());
        _accountImages.Add(account);
    }

    private List<AccountImage> _accountImages = new List<AccountImage>();
}

/// <summary>
/// Accessibility delegate to alter accessibility features of Pane Avatar images
/// </summary>
internal class AvatarImageAccessibilityDelegate : Android.Views.View.AccessibilityDelegate
{
    /// <summary>
    /// Replaces the spoken click label with the localized "refresh_roles" text while keeping the
    /// same click action id.
    /// </summary>
    public override void OnInitializeAccessibilityNodeInfo(Android.Views.View? host, Android.Views.Accessibility.AccessibilityNodeInfo? info)
    {
        base.OnInitializeAccessibilityNodeInfo(host, info);

        // Remove click action
        info.RemoveAction(Android.Views.Accessibility.AccessibilityNodeInfo.AccessibilityAction.ActionClick);
            
        // Add custom action for refresh information
        var refreshAction = new Android.Views.Accessibility.AccessibilityNodeInfo.AccessibilityAction((int) Android.Views.Accessibility.Action.Click, LocalizationHelper.GetLocalizedText("refresh_roles"));
        info.AddAction(refreshAction);
    }
}
