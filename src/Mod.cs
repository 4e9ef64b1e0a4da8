/*
 * Loads title.png from the plugin's folder as a texture and puts it in place of the game's logo on
 * the start screen, the scene-transition cut and the pause menu. The loading coroutine and the
 * Harmony prefixes share three static fields: the loaded texture, the start screen's RawImage, and
 * a sprite made from the texture. If loading fails, all of this plugin's patches are removed.
 */
using System.Collections;
using System.IO;
using System.Reflection;
using HarmonyLib;
using BepInEx;
using BepInEx.Logging;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
namespace IAmMrBeast
{
    [BepInPlugin(pluginGuid, pluginName, pluginVersion)]
    public class Mod : BaseUnityPlugin
    {
        public const string pluginGuid = "examplemodder.iamyourbeast.iammrbeast";
        public const string pluginName = "I Am Mr Beast";
        public const string pluginVersion = "1.0.0";
        /// <summary>
        /// Static copy of the plugin logger, assigned in Awake before the coroutine starts.
        /// </summary>
        internal static new ManualLogSource Logger;
        private static Texture2D titleImage;
        /// <summary>
        /// Set by StartScreenPatch; the coroutine waits until this is non-null before applying the
        /// texture.
        /// </summary>
        private static RawImage im;
        private static Sprite imAsSprite;
        public void Awake()
        {
            Logger = base.Logger;
            Logger.LogInfo("Finding logo texture...");
            StartCoroutine(GetAndReplaceLogo());
            new Harmony(pluginGuid).PatchAll();
            Logger.LogInfo("Hiiiiiiiiiiii :3");
        }

        /// <summary>
        /// Directory of the plugin assembly, so title.png must sit beside the DLL.
        /// </summary>
        static string pluginPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        private static string imgPath = Path.Combine(pluginPath, "title.png");

        IEnumerator GetAndReplaceLogo()
        {
            using (var uwr = UnityWebRequestTexture.GetTexture("file:///" + imgPath))
            {
                yield return uwr.SendWebRequest();
                if (uwr.result != UnityWebRequest.Result.Success)
                {
                    Logger.LogError("Error while loading image ~ " + uwr.error + " ~ Unpatching...");
                    // Removes every patch registered under pluginGuid, so the screens keep their
                    // default logos.
                    Harmony.UnpatchID(pluginGuid);
                }
                else
                {
                    Logger.LogInfo("Found and loaded logo texture!");
                    // Unity's implicit bool treats a null or destroyed object as false, so this
                    // holds until the start screen has run.
                    yield return new WaitUntil(() => im);
                    titleImage = DownloadHandlerTexture.GetContent(uwr);
                    im.texture = titleImage;
                    // Pivot Vector2.zero is bottom-left; a 512x256 image gives Rect(0, 0, 512,
                    // 256).
                    imAsSprite = Sprite.Create(titleImage, new Rect(0, 0, titleImage.width, titleImage.height), Vector2.zero);
                    Logger.LogInfo("Replaced logo!");
                }
            }
        }

        [HarmonyPatch(typeof(UIStartScreenRoot))]
        public class StartScreenPatch
        {
            [HarmonyPatch("Start")]
            [HarmonyPrefix]
            public static void Prefix(RectTransform ___title)
            {
                im = ___title.gameObject.GetComponentInChildren<RawImage>();
                // Applies at once only when the texture is already loaded; otherwise the coroutine
                // assigns it after its wait.
                if (titleImage) im.texture = titleImage;
            }
        }

        [HarmonyPatch(typeof(UISceneTransitionHardCut))]
        public class HardCutPatch
        {
            [HarmonyPatch("Start")]
            [HarmonyPrefix]
            public static void Prefix(ref Image ___logo)
            {
                // The sprite stays null until the coroutine finishes, so earlier transitions keep
                // their own logo.
                if (imAsSprite) ___logo.sprite = imAsSprite;
            }
        }

        [HarmonyPatch(typeof(UIPauseMenu))]
        public class PauseMenuPatch
        {
            [HarmonyPatch("Start")]
            [HarmonyPrefix]
            public static void Prefix(ref UIPauseMenu __instance)
            {
                if (titleImage)
                {
                    // The path is searched relative to the pause menu's own transform.
                    var logo = __instance.transform.Find("Canvas/Corner Anchor/Logo").gameObject;
                    logo.GetComponent<RawImage>().texture = titleImage;
                }
            }
        }
    }
}
