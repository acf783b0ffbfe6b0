/*
 * Watches an Android text view and forwards each change of its text, together with the view's id,
 * to an IUpdateTextField handler. Only OnTextChanged acts; BeforeTextChanged and AfterTextChanged
 * are empty. For an OTP view every change is forwarded, while for other views only a fixed set of
 * resource ids qualifies.
 */
using System;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Java.Lang;
using lorvora.Droid.Interface;

namespace lorvora.Droid
{
    public class EditTextTextListner : Java.Lang.Object, ITextWatcher
    {

        View _view;
        IUpdateTextField _eventHanlder;
        bool _isOtpView;

        public EditTextTextListner(View view, IUpdateTextField eventHanlder, bool isotp = false) {
            _view = view;
            _eventHanlder = eventHanlder;
            _isOtpView = isotp;
        }


        public void AfterTextChanged(IEditable inputtext)
        {
        }

        public void BeforeTextChanged(ICharSequence inputtext, int start, int count, int after)
        {

        }

        public void OnTextChanged(ICharSequence inputtext, int start, int before, int count)
        {

            // OTP views skip the id check, so their changes are forwarded whatever id the view
            // has.
            if(_isOtpView)
            {
                ResetTextField(_view.Id, inputtext.ToString());
                return;
            }

            // Views with any id outside these cases are ignored and nothing is forwarded.
            switch(_view.Id)
            {
                case Resource.Id.phonenumber_whitecard:
                case Resource.Id.password_whitecard:
                case Resource.Id.country_whitecard:
                case Resource.Id.email_whitecard:
                case Resource.Id.firstname_whitecard:
                case Resource.Id.lastname_whitecard:
                case Resource.Id.etDob:
                case Resource.Id.etCode:
                    ResetTextField(_view.Id, inputtext.ToString());
                    break;
            }

        }

        void ResetTextField(int id, string text)
        {
            // With a null handler, forwarding does nothing instead of throwing.
            if(_eventHanlder != null)
            {
                _eventHanlder.ResetTextFiled(id, text);
            }
        }

    }
}
