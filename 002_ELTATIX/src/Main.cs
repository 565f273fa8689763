/*
 * Adds an automatic fly-up system to the player's aircraft. Main reads config.json, builds a
 * settings menu and, on the ready room, custom map base or a mission reload, adds an ELTATIX
 * component under the player's vehicle with the settings copied in. That component captures the
 * autopilot's tuning, loads four sound clips and then runs a per-physics-step collision check. The
 * check projects how much altitude the aircraft will lose over a speed-dependent recovery time.
 * When impact looks imminent and the stick is released, or auto-activation is on and blackout is
 * deep, it reconfigures the autopilot to climb out. Grabbing the stick cancels and restores the
 * captured tuning.
 */
using System.IO;
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Events;
using Valve.Newtonsoft.Json;

namespace ELTATIX
{
    /// <summary>
    /// Relies on being parented to the vehicle, because every flight component is looked up on
    /// transform.parent.
    /// </summary>
    public class ELTATIX : MonoBehaviour
    {
        public bool warningDisabled = false;
        /// <summary>
        /// Compared against radar altitude in metres: engagement is refused while below it.
        /// GenerateELTATIX overwrites this default with the menu setting.
        /// </summary>
        public int minAlt = 9144;
        public bool autoActivate = false;

        public string modDirectory = "";

        bool joystickHeld = false;
        bool engaged = false;
        bool collisionImminent = false;
        /// <summary>
        /// Base recovery time in seconds, to which collisionDetector adds surface speed times
        /// 0.00764; at 200 speed that gives 3.21 + 1.528 = 4.738 s.
        /// </summary>
        float recoverTime = 3.21f;

        /// <summary>
        /// Alpha of the blackout overlay, sampled every 0.2 s; above 0.9 with autoActivate set it
        /// triggers engagement.
        /// </summary>
        float gAccum;

        private Material blackoutMat;

        private FlightInfo flightInfo;
        private VTOLAutoPilot autoPilot;
        private AirBrakeController airbrakes;
        private VRJoystick joystick;
        private VRThrottle throttle;
        private VRInteractable joystickInteractable;
        private FlightWarnings warnings;
        private FlightAssist assist;
        private HUDNewObjective messages;
        private AudioClip warnClip;
        private AudioClip engageClip;
        private AudioClip cancelClip;
        private AudioClip flyupClip;
        FlightWarnings.FlightWarning eltatixWarn;
        FlightWarnings.FlightWarning eltatixEngage;
        FlightWarnings.FlightWarning eltatixCancel;

        /// <summary>
        /// Filled once by GetProfile and written back by CancelELTATIX.
        /// </summary>
        float priorMaxAltOffset, priorMaxRollRate, priorMaxBankRate, priorClimbiMax, priorClimbkD, priorRolliMax, priorRollkD;
        /// <summary>
        /// Radar altitude from the previous sample, reset to 0 when the reading falls outside 0 to
        /// 30000.
        /// </summary>
        float rdrAltLastFrame = 0;
        float minAltAtChangeRateLastFrame = 0;

        void Awake()
        {
            modDirectory = Main.modFolder;

            // Awake runs inside AddComponent, before GenerateELTATIX copies the settings in, so it
            // must not rely on warningDisabled, minAlt or autoActivate.
            flightInfo = transform.parent.GetComponent<FlightInfo>();
            autoPilot = transform.parent.GetComponent<VTOLAutoPilot>();
            assist = transform.parent.GetComponent<FlightAssist>();
            airbrakes = transform.parent.GetComponentInChildren<AirBrakeController>();
            warnings = transform.parent.GetComponentInChildren<FlightWarnings>();
            throttle = transform.parent.GetComponentInChildren<VRThrottle>();

            // Inactive joysticks are included in the search, but only one active in the hierarchy
            // is kept; if several are active, the last one wins.
            VRJoystick[] j = transform.parent.GetComponentsInChildren<VRJoystick>(true);
            for (int i = 0; i < j.Length; i++)
            {
                if (j[i].gameObject.activeInHierarchy) { joystick = j[i]; }
            }

            joystickInteractable = joystick.transform.GetComponent<VRInteractable>();
            // Removed again in OnDisable.
            joystickInteractable.OnStartInteraction += JoystickGrabbed;
            joystickInteractable.OnStopInteraction += JoystickLetGo;

            // Must run before any engagement, so the captured values are the untouched tuning
            // rather than the boosted one.
            GetProfile();

            // Both coroutines run side by side. Collision detection only starts at the end of
            // SetupWarnings, after all four clips have loaded.
            StartCoroutine(SetupWarnings());
            StartCoroutine(CheckAccumulatedGForces());

            messages = transform.parent.GetComponentInChildren<HUDNewObjective>();
        }

        void GetProfile()
        {
            Debug.Log("Generating ELTATIX profile...");
            //gets our original values that we will preserve when the ELTATIX stops
            priorMaxAltOffset = autoPilot.maxTargetAltOffset;
            priorMaxRollRate = autoPilot.maxAPRollRate;
            priorMaxBankRate = autoPilot.maxAPBank;
            priorClimbiMax = autoPilot.altitudeClimbPID.iMax;
            priorClimbkD = autoPilot.altitudeClimbPID.kd;
            priorRolliMax = autoPilot.headingRollPID.iMax;
            priorRollkD = autoPilot.headingRollPID.kd;
        }

        IEnumerator SetupWarnings()
        {
            using (UnityWebRequest www = UnityWebRequestMultimedia.GetAudioClip(modDirectory + "/ELTATIXWarn.ogg", AudioType.OGGVORBIS))
            {
                yield return www.SendWebRequest();

                warnClip = DownloadHandlerAudioClip.GetContent(www);
            }

            using (UnityWebRequest www = UnityWebRequestMultimedia.GetAudioClip(modDirectory + "/ELTATIXEngage.ogg", AudioType.OGGVORBIS))
            {
                yield return www.SendWebRequest();

                engageClip = DownloadHandlerAudioClip.GetContent(www);
            }

            using (UnityWebRequest www = UnityWebRequestMultimedia.GetAudioClip(modDirectory + "/ELTATIXCancel.ogg", AudioType.OGGVORBIS))
            {
                yield return www.SendWebRequest();

                cancelClip = DownloadHandlerAudioClip.GetContent(www);
            }

            using (UnityWebRequest www = UnityWebRequestMultimedia.GetAudioClip(modDirectory + "/ELTATIXFlyup.ogg", AudioType.OGGVORBIS))
            {
                yield return www.SendWebRequest();

                flyupClip = DownloadHandlerAudioClip.GetContent(www);
            }

            // The warnings are built only after every clip request has finished, so each one holds
            // whatever clip was loaded.
            eltatixWarn = new FlightWarnings.FlightWarning("ELTATIX-R", warnClip != null ? warnClip : null);
            eltatixEngage = new FlightWarnings.FlightWarning("FLYUP", engageClip != null ? engageClip : null);
            eltatixCancel = new FlightWarnings.FlightWarning("CANCEL", cancelClip != null ? cancelClip : null);

            // Needs BlackoutEffect.instance to exist; CheckAccumulatedGForces skips reading
            // blackoutMat until this line has run.
            blackoutMat = BlackoutEffect.instance.quadRenderer.material;

            Debug.Log("ELTATIX: System Ready.");

            StartCoroutine(collisionDetector());
        }

        void OnDisable()
        {
            joystickInteractable.OnStartInteraction -= JoystickGrabbed;
            joystickInteractable.OnStopInteraction -= JoystickLetGo;
            // Clears the flag so a grab that never got its release event does not block engagement
            // on a later spawn.
            joystickHeld = false;
        }

        void JoystickLetGo(VRHandController controller) { joystickHeld = false; }

        /// <summary>
        /// Taking the stick while engaged hands control back to the pilot at once.
        /// </summary>
        void JoystickGrabbed(VRHandController controller) { 
            joystickHeld = true;
            if (engaged) { CancelELTATIX(); }
        }

        IEnumerator CheckAccumulatedGForces()
        {
            // A single WaitForSeconds instance is reused for every iteration of the loop.
            WaitForSeconds timer = new WaitForSeconds(0.2f);
            while (true)
            {
                if (blackoutMat != null) { gAccum = blackoutMat.color.a; }
                yield return timer;
            }
        }

        void FixedUpdate()
        {
            // Nothing is re-evaluated while engaged; only CancelELTATIX clears the flag.
            if (engaged) { return; }

            // With the stick held, engagement happens only through the blackout path; FixedUpdate
            // returns early once engaged, so ELTATIXEngage is not re-entered while active.
            if (collisionImminent)
            {
                if (!joystickHeld) { ELTATIXEngage(); };
                if (!engaged && autoActivate && gAccum > 0.9f) { ELTATIXEngage(); }
            }
        }

        /// <summary>
        /// Only the autopilot tuning is restored here. The coroutines stop by themselves because
        /// they check engaged.
        /// </summary>
        void CancelELTATIX()
        {
            engaged = false;
            autoPilot.maxTargetAltOffset = priorMaxAltOffset;
            autoPilot.maxAPBank = priorMaxBankRate;
            autoPilot.maxAPRollRate = priorMaxRollRate;
            autoPilot.altitudeClimbPID.iMax = priorClimbiMax;
            autoPilot.altitudeClimbPID.kd = priorClimbkD;
            autoPilot.headingRollPID.iMax = priorRolliMax;
            autoPilot.headingRollPID.kd = priorRollkD;
            autoPilot.AllOff();
            warnings.AddOneShotWarning(eltatixCancel);
        }

        IEnumerator collisionDetector()
        {
            while (true)
            {
                // Example: with a fixedDeltaTime of 0.02, a 2 m drop per step is 100 per second.
                // Over 4.738 s of recovery that projects 473.8 m, so the alert fires below 823.8 m
                // radar altitude.
                float calculatedRecoveryTime = recoverTime + flightInfo.surfaceSpeed * 0.00764f;
                float altChangeRate = rdrAltLastFrame - flightInfo.radarAltitude; //this WOULD be velocity, if we had frames spaced by 1 second. We don't. But I don'T want to divide by a variable so now it's "alt change per fixed update frame".

                // Climbing gives a negative change, which is clamped to 0.
                float minAltAtChangeRate = Mathf.Max(0, altChangeRate * (1 / Time.fixedDeltaTime) * calculatedRecoveryTime);

                // Taking the larger of this sample and the last keeps the check alive for one
                // sample after the projection drops to zero, leaving only the 350 m margin.
                if (Mathf.Max(minAltAtChangeRate, minAltAtChangeRateLastFrame) > 0)
                {
                    if (flightInfo.radarAltitude < (minAltAtChangeRate + 350)) //350 meters safe zone. :)
                    {
                        // The warning sounds only on the transition into the imminent state. The
                        // 2.5 s wait then holds the flag true, giving FixedUpdate time to engage.
                        if (!collisionImminent) { if (!warningDisabled) { Debug.LogError("ELTATIX: Collision Imminent! " + minAltAtChangeRate); warnings.AddOneShotWarning(eltatixWarn); } }

                        collisionImminent = true;
                        yield return new WaitForSeconds(2.5f);
                    }
                    else
                    {
                        collisionImminent = false;
                    }
                }
                else
                {
                    collisionImminent = false;
                }

                rdrAltLastFrame = flightInfo.radarAltitude;
                minAltAtChangeRateLastFrame = minAltAtChangeRate;

                // After a reset to 0, the next change is negative and is clamped, so one bad
                // reading cannot raise an alert.
                if (rdrAltLastFrame < 0 || rdrAltLastFrame > 30000f) { rdrAltLastFrame = 0; }
                yield return new WaitForFixedUpdate();
            }
        }

        /// <summary>
        /// Every frame while engaged, this re-enables altitude and heading hold if anything turned
        /// them off. A re-enabled altitude hold targets the higher of radar altitude plus 3000 and
        /// 3657.6 m, which is 12000 × 0.3048.
        /// </summary>
        IEnumerator ELTATIXForceHolds()
        {
            while (engaged)
            {
                if (!autoPilot.altitudeHold)
                {
                    autoPilot.ToggleAltitudeHold();
                    //forces it to climb, also.
                    autoPilot.altitudeToHold = Mathf.Max(flightInfo.radarAltitude + 3000, 12000 * 0.3048f);
                }

                if (!autoPilot.headingHold)
                {
                    autoPilot.ToggleHeadingHold();
                }

                yield return null;
            }

        }

        /// <summary>
        /// Second phase of a fly-up: once the threat clears, it removes flaps and airbrakes, runs
        /// full throttle up to 231.5 surface speed, then drops to half throttle and holds that
        /// speed.
        /// </summary>
        IEnumerator ELTATIXRoutine()
        {
            // Waits until the threat clears before the climb-out phase; if cancelled meanwhile the
            // loop exits and the routine stops there.
            while (collisionImminent && engaged) { yield return null; }
            if (!engaged) { yield break; }
            
            warnings.ClearWarnings();

            assist.pitch = true;
            autoPilot.SetFlaps(0);
            airbrakes.SetBrake(0);
            throttle.RemoteSetThrottle(1);
            autoPilot.SetThrottle(1);

            // This wait does not check engaged, so after a cancel the routine keeps waiting here
            // and only exits at the next check.
            while (flightInfo.surfaceSpeed < 231.5)
            {
                yield return null;
            }
            
            if (!engaged) { yield break; }

            throttle.RemoteSetThrottle(0.5f);
            autoPilot.SetThrottle(0.5f);

            autoPilot.ToggleSpeedHold();
            autoPilot.speedToHold = 231.5f;

            yield break;
        }


        /// <summary>
        /// Shared by both paths in FixedUpdate, so the altitude floor applies to stick-released and
        /// blackout engagement alike.
        /// </summary>
        void ELTATIXEngage()
        {
            if (flightInfo.radarAltitude < minAlt) { return; }

            engaged = true;

            autoPilot.AllOff();
            warnings.AddOneShotWarning(eltatixEngage);
            if (autoActivate) { joystickInteractable.StopInteraction(); }
            
            // Example: at airspeed 150 the throttle goes to 0.72, and at 250 to 0.22. The lever
            // and the autopilot are both set so they agree.
            if (flightInfo.airspeed < 180)
            {
                throttle.RemoteSetThrottle(0.72f);
                autoPilot.SetThrottle(0.72f);
            }
            else
            {
                throttle.RemoteSetThrottle(0.22f);
                autoPilot.SetThrottle(0.22f);
            }

            airbrakes.SetBrake(1);
            autoPilot.SetFlaps(0.5f);

            // These gains are multiplied rather than set, so engaging twice without a cancel
            // compounds them; CancelELTATIX restores the values captured once in GetProfile.
            autoPilot.altitudeClimbPID.iMax *= 25;
            autoPilot.altitudeClimbPID.kd *= 1.25f;
            autoPilot.maxAPBank = 120f;
            autoPilot.maxAPRollRate = 540f;
            autoPilot.maxTargetAltOffset = 900;

            assist.pitchGLimiter = true;
            assist.pitch = false;

            // AllOff above guarantees these toggles switch the holds on rather than off.
            autoPilot.ToggleAltitudeHold();
            // Climbs 3000 m above current radar altitude; ELTATIXForceHolds keeps the holds active
            // afterwards.
            autoPilot.altitudeToHold = flightInfo.radarAltitude + 3000;
            autoPilot.ToggleHeadingHold();

            StartCoroutine(ELTATIXForceHolds());
            StartCoroutine(ELTATIXRoutine());

            //make notification
            AudioClip retClip = messages.notificationClip;
            messages.notificationClip = flyupClip;
            messages.DisplayNotif("FLYUP");
            messages.notificationClip = retClip;

        }

    }

    /// <summary>
    /// Stored as JSON in config.json; minAltitude is in metres, while the menu shows feet.
    /// </summary>
    public struct ELTATIXSettings
    {
        public bool warningDisabled;
        public int minAltitude; //in meters, once above this this we enable the thing.
        public bool activateAutomatically;

        /// <summary>
        /// A struct's parameterless new() ignores these defaults, so ReadConfig's new
        /// ELTATIXSettings() gives false, 0, false.
        /// </summary>
        public ELTATIXSettings (bool _warningDisabled = false, int _minAltitude = 305, bool _activateAutomatically = true)
        {
            warningDisabled = _warningDisabled;
            minAltitude = _minAltitude;
            activateAutomatically = _activateAutomatically;
        }

    }

    public class Main : VTOLMOD
    {
        private ELTATIXSettings settings;
        public static string modFolder;
        private string configFileLocation;

        public override void ModLoaded()
        {
            base.ModLoaded();

            // Kept static so each ELTATIX component can read the folder in its Awake without
            // holding a reference to Main.
            modFolder = ModFolder;
            configFileLocation = ModFolder + "/config.json";

            // Settings must be loaded before CreateSettings, which uses them as the menu's initial
            // values.
            ReadConfig();
            CreateSettings();

            VTOLAPI.SceneLoaded += SceneLoaded;
            VTOLAPI.MissionReloaded += MissionReloaded;
        }

        void ReadConfig()
        {
            string configFile = File.ReadAllText(configFileLocation);
            
            if(configFile != "")
            {
                // JSON fields are matched to struct fields by name, and any field absent from the
                // file keeps its default value.
                settings = JsonConvert.DeserializeObject<ELTATIXSettings>(configFile);
            }
            else
            {
                settings = new ELTATIXSettings();
            }
        }

        void WriteConfig()
        {
            // The whole struct is rewritten on every menu change.
            string config = JsonConvert.SerializeObject(settings);
            File.WriteAllText(configFileLocation, config);
        }

        void CreateSettings()
        {
            Settings mySettings = new Settings(this);

            mySettings.CreateBoolSetting("Disable Warning", WarningToggle, settings.warningDisabled);

            mySettings.CreateBoolSetting("Activate automatically when blacked out?", AutoActivateToggle, settings.activateAutomatically);

            // Converts metres to feet for display: 305 m becomes round(1000.4) = 1000 ft.
            // MinAltitudeChange reverses it: 1000 / 3.28 = 304.88, which rounds to 305 m.
            mySettings.CreateIntSetting("Disable Below Altitude (ft)", MinAltitudeChange, Mathf.RoundToInt (settings.minAltitude * 3.28f));

            VTOLAPI.CreateSettingsMenu(mySettings);
        }

        void MinAltitudeChange(int alt) { settings.minAltitude = Mathf.RoundToInt(alt / 3.28f); WriteConfig(); }
        void WarningToggle(bool value) { settings.warningDisabled = value; WriteConfig(); }
        void AutoActivateToggle(bool value) { settings.activateAutomatically = value; WriteConfig(); }

        void MissionReloaded() { StartCoroutine(GenerateELTATIX()); }
        /// <summary>
        /// Only these two scenes spawn the system; every other scene does nothing here.
        /// </summary>
        void SceneLoaded(VTOLScenes scene)
        {
            switch (scene)
            {
                case VTOLScenes.ReadyRoom:
                    StartCoroutine(GenerateELTATIX());
                    break;
                case VTOLScenes.CustomMapBase:
                    StartCoroutine(GenerateELTATIX());
                    break;
                default:
                    break;
            }
        }
        IEnumerator GenerateELTATIX()
        {
            yield return new WaitForSeconds(2f);
            GameObject ELTATIX = new GameObject("ELTATIX");

            // A new ELTATIX is created on every load or mission reload and settings are copied only
            // at creation, so menu changes apply to the next spawn.
            ELTATIX.transform.parent = VTOLAPI.GetPlayersVehicleGameObject().transform;
            ELTATIX.transform.localPosition = Vector3.zero;
            ELTATIX.transform.localRotation = Quaternion.identity;

            // Awake and its coroutines start during this call. The settings below are assigned
            // afterwards and are read later, during flight.
            ELTATIX ELTATIXSystem = ELTATIX.AddComponent<ELTATIX>();

            ELTATIXSystem.warningDisabled = settings.warningDisabled;
            ELTATIXSystem.minAlt = settings.minAltitude;
            ELTATIXSystem.autoActivate = settings.activateAutomatically;
        }
    }
}
