/*
 * Links an account image view to a user so that tapping it passes that user to the listener, and
 * on disposal detaches the click handler and disposes the container view. Assigning ImageView
 * moves the click subscription to the new view. ImageView and container must both be set before
 * UnsubsribeEvents or Dispose is called.
 */
using System;
using Android.Graphics;
using Android.Widget;
using Android.Views;
using Android.Content;
using Android.Graphics.Drawables;
using Wilma.Lib.V2.Models;

namespace Wilma.Droid.Fragments.Navigation
{
    class AccountImage : IDisposable
    {
        public UserModel person;
        ImageView _imageView;
        public LinearLayout container;
        IAccountSelectedListener mAccountSelectedListener;

        public AccountImage(IAccountSelectedListener parent)
        {
            mAccountSelectedListener = parent;
        }

        public ImageView ImageView
        {
            get
            {
                return _imageView;
            }
            set
            {
                // Detaching from the previous view first stops a replaced image from still
                // reporting selections.
                if (_imageView != null)
                    ImageView.Click -= AccountImageClick;
                _imageView = value;
                ImageView.Click += AccountImageClick;
            }
        }

        void AccountImageClick(object sender, EventArgs e)
        {
            // Taps that come before a person is assigned are ignored.
            if (person != null)
                mAccountSelectedListener.AccountSelected(person);
        }

        internal void UnsubsribeEvents()
        {
            ImageView.Click -= AccountImageClick;
        }

        #region IDisposable Support
        private bool _disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposedValue)
            {
                // Cleanup runs only through Dispose(), and the flag turns any later call into a
                // no-op.
                if (disposing)
                {
                    UnsubsribeEvents();
                    container.Dispose();
                    container = null;
                }
                _disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
