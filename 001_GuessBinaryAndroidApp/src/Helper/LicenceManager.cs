using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Util;
using GuessBinaryPCL.Helper;
using GuessBinaryPCL.Model;
using Newtonsoft.Json;

namespace GuessBinaryAndroidApp.Helper
{
    /// <summary>
    /// Client of the education licence server at the address in the string resource
    /// licence_server_url. Every request carries the LicenceServerSecurityHelper hash of the sent
    /// licence, and the answer (or null when the server could not be reached) is handed to the
    /// callback on the UI thread.
    /// </summary>
    public class LicenceManager
    {
        private const string TAG = "LicenceManager";

        private static LicenceManager instance;

        private readonly HttpClient httpClient = new HttpClient();
        private readonly Handler uiHandler = new Handler(Looper.MainLooper);
        private readonly string serverUrl;

        private LicenceManager()
        {
            serverUrl = Application.Context.GetString(Resource.String.licence_server_url);
        }

        public static LicenceManager GetInstance()
        {
            if (instance == null)
            {
                instance = new LicenceManager();
            }
            return instance;
        }

        /// <summary>
        /// The licences this user bought; success is false when the server gave no answer.
        /// </summary>
        public void GetLicences(Action<List<EducationLicence>, bool> onLicencesReceived)
        {
            var request = new EducationLicence { UserId = GetUserId(), PurchasedOnPlatform = EducationLicence.PlatformType.ANDROID };
            Send<List<EducationLicence>>("licences", request, licences => onLicencesReceived(licences, licences != null));
        }

        /// <summary>
        /// Redeems a licence code; a code the server accepts unlocks its feature.
        /// </summary>
        public void CheckCode(string code, Action<UseCodeResponse> onResponseReceived)
        {
            var request = new EducationLicence { LicenceCode = code, UserId = GetUserId(), PurchasedOnPlatform = EducationLicence.PlatformType.ANDROID };
            Send<UseCodeResponse>("usecode", request, response =>
            {
                response = response ?? new UseCodeResponse { Reponse = UseCodeResponse.ResponseType.ConnectionError };
                if (response.Reponse == UseCodeResponse.ResponseType.CodeRegisterSuccess)
                {
                    UnlockHelper.UnlockFeature(response.Feature);
                    PreferenceHelper.Prefs.SetBool(PreferenceHelper.LicenceCodeUsed, true);
                }
                onResponseReceived(response);
            });
        }

        /// <summary>
        /// The id the server knows this installation by; made once and kept in the preferences.
        /// </summary>
        private string GetUserId()
        {
            string userId = PreferenceHelper.Prefs.GetString(PreferenceHelper.LicenceUserId, null);
            if (userId == null)
            {
                userId = Guid.NewGuid().ToString();
                PreferenceHelper.Prefs.SetString(PreferenceHelper.LicenceUserId, userId);
            }
            return userId;
        }

        private void Send<T>(string path, EducationLicence request, Action<T> onAnswer) where T : class
        {
            string url = serverUrl + path + "?hash=" + LicenceServerSecurityHelper.GetEscapedHash(request);
            var body = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
            Task.Run(async () =>
            {
                T answer = null;
                try
                {
                    var httpResponse = await httpClient.PostAsync(url, body);
                    if (httpResponse.IsSuccessStatusCode)
                    {
                        answer = JsonConvert.DeserializeObject<T>(await httpResponse.Content.ReadAsStringAsync());
                    }
                    else
                    {
                        Log.Debug(TAG, "Licence server answered " + (int)httpResponse.StatusCode);
                    }
                }
                catch (Exception e)
                {
                    Log.Debug(TAG, "Licence server not reached: " + e.Message);
                }
                uiHandler.Post(() => onAnswer(answer));
            });
        }
    }
}
