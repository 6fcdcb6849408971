/*
 * Central audio service for the game, kept alive across scene loads and reached through the static
 * instance set in Awake. It plays one-shot and looping 2D sounds on sources it adds to its own
 * object and tracks in audioSources. It plays 3D sounds on caller sources or on new objects placed
 * at a position. It also runs a two-source music player that crossfades through a shuffled
 * playlist. Each frame Update advances crossfades and timed dims and destroys finished 2D sources,
 * then LateUpdate turns mutes, slider volumes, dims and settings-screen states into linear gains
 * and writes them as decibels to exposed mixer parameters.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Audio;
using System.Linq;
using System;
using System.Reflection;

public class AudioManager : MonoBehaviour
{
    /// <summary>
    /// Pitch for varied sounds is drawn uniformly from this range, so the defaults give 0.95 to
    /// 1.05.
    /// </summary>
    public float lowPitchRange = 0.95f;
    public float highPitchRange = 1.05f;
    /// <summary>
    /// Fractions of a sound's base volume below and above it; with 0.1 each, a sound with volume
    /// 0.8 plays between 0.72 and 0.88.
    /// </summary>
    public float lowVolumeVariabilityPercentage = 0.1f;
    public float highVolumeVariabilityPercentage = 0.1f;
    /// <summary>
    /// Maximum distance copied into every source built by createDefaultSource, which uses linear
    /// rolloff.
    /// </summary>
    public float defaultSoundMaxDistance = 5f;

    /// <summary>
    /// Seconds before a non-looping track's end at which Update starts crossfading to the next
    /// playlist track, and also the length of that crossfade.
    /// </summary>
    public float defaultCrossfadeTime = 5f;

    /// <summary>
    /// Linear ceiling applied to music, sounds and voices while optionsDimAll is set and the master
    /// slider is not being adjusted.
    /// </summary>
    public float optionsDimVolume = 0.2f;

    #region SOUND CLASS
    /// <summary>
    /// One playable entry: a clip, the mixer group its source outputs to, and a base volume. Varied
    /// plays scatter around that volume, and the music code treats it as the track's full volume.
    /// </summary>
    [System.Serializable]
    public class Sound
    {
        public AudioClip clip;
        public AudioMixerGroup mixerGroup;
        public float volume = 1f;
    }
    #endregion

    #region 2D SOUNDS CLASS
    /// <summary>
    /// Named 2D sound slots; get2DSoundsByName looks these up by exact field name, so renaming a
    /// field changes the string callers must pass.
    /// </summary>
    [System.Serializable]
    public class Sounds2D
    {
        public Sound walk;
        public Sound[] landFoot;
        public Sound[] landGrunt;
        public Sound[] jumpGrunt;
        public Sound[] deathGrunt;
        public Sound[] fireball;
        public Sound teleportProjectile;
        public Sound noGravity;
        public Sound teleport;
        public Sound powerup;
        public Sound skullWon;
        public Sound portalEnter;
        public Sound canOpen;
        public Sound split;
        public Sound rewind;
        public Sound start;
        public Sound ghostlyAmbient;
        public Sound[] bloodSplash;
        public Sound bounce;
        public Sound wind;
        public Sound[] moveFloors;
        public Sound taskCompleted;
        public Sound[] secondTick;
        public Sound skullWonWeaker;
        public Sound[] footstep;
        public Sound footstepsLoud;
        public Sound uberSkullCrack;
        public Sound roarStart;
        public Sound shadowWorld;
        public Sound rocketLaunch;
    }
    #endregion

    #region 3D SOUNDS CLASS
    /// <summary>
    /// Named 3D sound slots; get3DSoundsByName looks these up by exact field name.
    /// </summary>
    [System.Serializable]
    public class Sounds3D
    {
        public Sound ignite;
        public Sound bonefire;
        public Sound portalAmbience;
        public Sound fenceOpen;
        public Sound axeWhoosh;
        public Sound mineExplosion;
        public Sound dart;
        public Sound dartGunSpikes;
        public Sound bounce;
        public Sound[] saw;
        public Sound spikes;
        public Sound spawnPlatform;
        public Sound destroyPlatform;
        public Sound platformMove;
        public Sound chainsBreak;
        public Sound minePulse;
        public Sound dartFireball;
        public Sound portalAmbienceLoud;
        public Sound platformMoveStart;
        public Sound fenceOpenLong;
        public Sound fenceOpenWeak;
        public Sound bridgeFall;
        public Sound rocketSpeedUp;
        public Sound rocketTrail;
        public Sound rocketExplosion;
    }
    #endregion

    #region SOUNDSUI CLASS
    [System.Serializable]
    public class SoundsUI
    {
        public Sound[] buttonClicks;
        public Sound buttonHover;
        public Sound changeLevelAnimation;
        public Sound timeOutAxe;
    }
    #endregion

    #region SOUNDSTEST CLASS
    [System.Serializable]
    public class SoundsTest
    {
        public Sound soundVolumeAdjustment;
        public Sound voicesVolumeAdjustment;
    }
    #endregion

    /// <summary>
    /// PLAYING means only activeMusicSource is audible, IN_TRANSITION means Update is crossfading
    /// from activeMusicSource to nextMusicSource, and STOPPED means no soundtrack, so Update's
    /// near-end check is skipped.
    /// </summary>
    private enum MusicState { PLAYING, IN_TRANSITION, STOPPED }
    
    /// <summary>
    /// Position in selectedMusicTracks of the track now playing or fading in; Update advances it
    /// and wraps to 0 after the last entry.
    /// </summary>
    private int musicTrackIndex;
    private List<Sound> selectedMusicTracks;

    /// <summary>
    /// The two sources swap roles after each crossfade, so neither is permanently the current one;
    /// always go through these fields.
    /// </summary>
    private AudioSource activeMusicSource;
    private AudioSource nextMusicSource;
    /// <summary>
    /// Normalized crossfade progress, not seconds: Update adds unscaled delta divided by
    /// crossfadeTime, so it reaches 1 after crossfadeTime seconds.
    /// </summary>
    private float timeInTransition;
    private float crossfadeTime;

    public Sound[] _musicTracks;
    /// <summary>
    /// These static accessors read through instance, so they need Awake to have run first.
    /// </summary>
    public static Sound[] musicTracks { get { return instance._musicTracks; } }

    public Sound[] _musicDLC1Tracks;
    public static Sound[] musicDLC1Tracks { get { return instance._musicDLC1Tracks; } }

    public Sound _menuTrack;
    public static Sound menuTrack { get { return instance._menuTrack; } }

    /// <summary>
    /// Default-constructed so each group object exists even before any inspector data is assigned.
    /// </summary>
    public Sounds2D _sounds2D = new Sounds2D();
    public Sounds3D _sounds3D = new Sounds3D();
    public SoundsUI _soundsUI = new SoundsUI();
    public SoundsTest _soundsTest = new SoundsTest();

    public static Sounds2D sounds2D { get { return instance._sounds2D; } }
    public static Sounds3D sounds3D { get { return instance._sounds3D; } }
    public static SoundsUI soundsUI { get { return instance._soundsUI; } }
    public static SoundsTest soundsTest { get { return instance._soundsTest; } }

    /// <summary>
    /// Timed dim state: Update advances the timer in unscaled seconds and evaluates
    /// defaultVolumeDimCurve at timer divided by dim time. The resulting factor multiplies the
    /// music gain until the curve's last keyframe is passed.
    /// </summary>
    private bool musicDimmed;
    private float musicDimVolume;
    private float musicVolumeDimTime;
    private float musicVolumeDimTimer;

    /// <summary>
    /// Same timed dim scheme as the music fields, applied to the sounds and UI gains.
    /// </summary>
    private bool soundsDimmed;
    private float soundsDimVolume;
    private float soundsVolumeDimTime;
    private float soundsVolumeDimTimer;
    
    public static AudioManager instance;

    /// <summary>
    /// Linear 0 to 1 slider values and mute flags shared with the settings screen; LateUpdate
    /// multiplies them into group gains every frame. The adjusting flags pick which group stays
    /// audible while its slider is being dragged.
    /// </summary>
    public static float masterVolume;
    public static bool muteMaster;
    public static bool adjustingMaster;
    public static float musicVolume;
    public static bool muteMusic;
    public static bool adjustingMusic;
    public static float soundsVolume;
    public static bool muteSounds;
    /// <summary>
    /// Mirrors muteSounds; Awake and Update both copy the same setting into it.
    /// </summary>
    public static bool muteSoundsUI;
    public static bool adjustingSounds;
    public static float voicesVolume;
    public static bool muteVoices;
    public static bool adjustingVoices;
    public static bool optionsDimAll;

    /// <summary>
    /// Mixer whose MusicVolume, SoundsVolume, UIVolume, VoicesVolume and VolumeAdjustmentVolume
    /// parameters LateUpdate sets in decibels.
    /// </summary>
    public AudioMixer masterMixer;

    /// <summary>
    /// 2D sources this manager added to its own object. Update destroys and drops any that stopped,
    /// so a looping one lives until it is stopped explicitly.
    /// </summary>
    private List<AudioSource> audioSources;

    /// <summary>
    /// Blocks starting the looped ghostly sound twice, and lowers music gain to 90% while set.
    /// </summary>
    private bool isPlayingGhostlyAmbientSound;

    private MusicState musicState;

    /// <summary>
    /// Shape of a temporary dim: the x axis is the elapsed fraction of the dim duration and y is
    /// the gain factor; the dim ends after the last keyframe's time.
    /// </summary>
    public AnimationCurve defaultVolumeDimCurve;

    /// <summary>
    /// Registers the singleton, builds the two music sources and copies persisted settings into the
    /// static volume fields. The other static methods dereference instance, so they must not be
    /// called before this runs.
    /// </summary>
    private void Awake()
    {
        // Keeps music and tracked sources alive across scene changes.
        DontDestroyOnLoad( transform.gameObject );
        instance = this;

        // Both music sources are 2D and non-looping here; playNewSoundtrack and
        // transitionToNewSoundtrack set looping per track.
        activeMusicSource = base.gameObject.AddComponent<AudioSource>();
        activeMusicSource.playOnAwake = false;
        activeMusicSource.loop = false;
        activeMusicSource.volume = 1;
        activeMusicSource.pitch = 1;
        activeMusicSource.spatialBlend = 0;

        nextMusicSource = base.gameObject.AddComponent<AudioSource>();
        nextMusicSource.playOnAwake = false;
        nextMusicSource.loop = false;
        nextMusicSource.volume = 1;
        nextMusicSource.pitch = 1;
        nextMusicSource.spatialBlend = 0;

        musicDimmed = false;
        soundsDimmed = false;
        musicDimVolume = 1;
        soundsDimVolume = 1;
        
        masterVolume = GameSettings.settings.masterVolume;
        musicVolume  = GameSettings.settings.musicVolume;
        soundsVolume = GameSettings.settings.soundsVolume;
        voicesVolume = GameSettings.settings.voicesVolume;

        muteMaster   = GameSettings.settings.muteMaster;
        muteMusic    = GameSettings.settings.muteMusic;
        // UI mute follows the sounds mute; there is no separate setting for it.
        muteSounds   = muteSoundsUI = GameSettings.settings.muteSounds;
        muteVoices   = GameSettings.settings.muteVoices;
        
        adjustingMaster = false;
        adjustingMusic  = false;
        adjustingSounds = false;
        adjustingVoices = false;
        optionsDimAll   = false;

        musicState = MusicState.STOPPED;
        audioSources = new List<AudioSource>();
        selectedMusicTracks = new List<Sound>();

        isPlayingGhostlyAmbientSound = false;
    }

    private void Start()
    {
        
    }

    private void Update()
    {
        // Only the sounds and voices mutes are re-read from settings each frame. Volumes and the
        // master and music mutes keep the values set in Awake or by other code.
        muteSounds = muteSoundsUI = GameSettings.settings.muteSounds;
        muteVoices = GameSettings.settings.muteVoices;

        //IF THE SOUNDTRACK IS NEAR THE END
        if ( musicState == MusicState.PLAYING && !activeMusicSource.loop && (activeMusicSource.clip.length - activeMusicSource.time < defaultCrossfadeTime ) )
        {
            // Reached only while PLAYING a non-looping track in its last defaultCrossfadeTime
            // seconds. For example, with 5 seconds and a 180-second clip it triggers once playback
            // passes 175 seconds. The crossfade call below switches the state to IN_TRANSITION, so
            // this fires once per track, and the index wraps to the first entry after the last.
            ++musicTrackIndex;
            if ( musicTrackIndex >= selectedMusicTracks.Count )
            {
                musicTrackIndex = 0;
            }
            transitionToNewSoundtrack( selectedMusicTracks[musicTrackIndex], defaultCrossfadeTime );
        }

        //IF TRANSITIONING NOW
        if (musicState == MusicState.IN_TRANSITION)
        {
            // With crossfadeTime 5 at 60 fps, each frame adds about 0.0033. Lerp clamps its
            // parameter, so values past 1 hold the end volumes.
            timeInTransition += Time.unscaledDeltaTime / crossfadeTime;
            // Both ceilings come from the tracks' Sound volumes, so a quiet track fades in only to
            // its own level, not to 1.
            float maxVolumeForActiveClip = maxVolumeForClip( activeMusicSource.clip );
            activeMusicSource.volume = Mathf.Lerp( maxVolumeForActiveClip, 0f, timeInTransition );
            float maxVolumeForNextClip = maxVolumeForClip( nextMusicSource.clip );
            nextMusicSource.volume = Mathf.Lerp( 0f, maxVolumeForNextClip, timeInTransition );
            // Roles swap once the outgoing track drops below 15% of its ceiling, which happens at
            // progress above 0.85; with a 5-second fade that is about 4.25 seconds in. The
            // incoming track then jumps from 85% to its full ceiling.
            if ( activeMusicSource.volume < 0.15f * maxVolumeForActiveClip )
            {
                //SWITCH AUDIO SOURCES
                var temp = activeMusicSource;
                activeMusicSource = nextMusicSource;
                nextMusicSource = temp;

                //FINISH THE TRANSITION SOUND
                nextMusicSource.Stop();
                // Stopped and zeroed so it is ready to be reused as the next crossfade target.
                nextMusicSource.volume = 0;

                //UNMUTE THE ACTIVE SOURCE TO 100%
                activeMusicSource.volume = maxVolumeForClip( activeMusicSource.clip );

                musicState = MusicState.PLAYING;
            }
        }

        if ( musicDimmed )
        {
            musicVolumeDimTimer += Time.unscaledDeltaTime;
            // p is the elapsed fraction of the dim duration. For example, a duration of 2 with 1
            // second elapsed gives p 0.5, so the gain factor is the curve's value at 0.5. The dim
            // ends once p passes the last keyframe's time, which may differ from 1.
            float p = musicVolumeDimTimer / musicVolumeDimTime;
            musicDimVolume = defaultVolumeDimCurve.Evaluate( p );
            var lastKeyframe = defaultVolumeDimCurve[defaultVolumeDimCurve.length - 1];
            if ( p > lastKeyframe.time )
            {
                musicDimmed = false;
                musicDimVolume = 1;
            }
        }

        if ( soundsDimmed )
        {
            soundsVolumeDimTimer += Time.unscaledDeltaTime;
            float p = soundsVolumeDimTimer / soundsVolumeDimTime;
            soundsDimVolume = defaultVolumeDimCurve.Evaluate( p );
            var lastKeyframe = defaultVolumeDimCurve[defaultVolumeDimCurve.length - 1];
            if ( p > lastKeyframe.time )
            {
                soundsDimmed = false;
                soundsDimVolume = 1;
            }
        }

        //REMOVE FINISHED SOUNDS
        for ( int i = audioSources.Count - 1; i >= 0; --i )
        {
            // Walks backwards so RemoveAt does not shift entries not yet visited. Destroy removes
            // only the AudioSource component, not the manager's object.
            if ( !audioSources[i].isPlaying )
            {
                Destroy( audioSources[i] );
                audioSources.RemoveAt( i );
            }
        }
    }

    /// <summary>
    /// Runs after Update, so the dim factors and mute flags set this frame are already reflected in
    /// the gains computed here.
    /// </summary>
    private void LateUpdate()
    {
        //ADJUST VOLUME BASED ON SLIDERS AND MUTING
        float volumeMusic = calculateMusicVolume();
        float volumeSounds = calculateSoundsVolume();
        float volumeSoundsUI = calculateSoundsUIVolume();
        float volumeVoices = calculateVoicesVolume();
        float volumeAdjustment = 0f;

        //ADJUST LOGIC FOR SETTINGS
        if ( adjustingMusic )
        {
            // While the music slider is dragged, music stays audible and sounds, UI and voices are
            // silenced, so only the change can be heard.
            volumeVoices = 0f;
            volumeSoundsUI = 0;
            volumeSounds = 0f;
        }
        else if ( adjustingSounds )
        {
            // The sounds or voices gain moves to the VolumeAdjustmentVolume parameter while every
            // regular group is silenced, so only audio routed to that group is heard, at the
            // slider's level.
            volumeAdjustment = volumeSounds;

            volumeVoices = 0;
            volumeSoundsUI = 0;
            volumeSounds = 0f;
            volumeMusic = 0;
        }
        else if ( adjustingVoices )
        {
            volumeAdjustment = volumeVoices;

            volumeVoices = 0f;
            volumeSoundsUI = 0;
            volumeSounds = 0f;
            volumeMusic = 0;
        }
        else if ( !adjustingMaster && optionsDimAll )
        {
            // Mathf.Min caps rather than scales, so a group already below optionsDimVolume is
            // unchanged; UI sounds are not capped.
            volumeMusic = Mathf.Min( optionsDimVolume, volumeMusic );
            volumeSounds = Mathf.Min( optionsDimVolume, volumeSounds );
            volumeVoices = Mathf.Min( optionsDimVolume, volumeVoices );
        }
        // VolumeAdjustmentVolume gets 0 outside sounds or voices adjustment, which becomes -144
        // dB.
        setGroupVolume( "MusicVolume", volumeMusic );
        setGroupVolume( "SoundsVolume", volumeSounds );
        setGroupVolume( "UIVolume", volumeSoundsUI );
        setGroupVolume( "VoicesVolume", volumeVoices );
        setGroupVolume( "VolumeAdjustmentVolume", volumeAdjustment );
    }

    //make linear volume [0-1] into DB [-80, 0]
    private static float linearToDecibel( float volume )
    {
        // For example, 0.5 gives 20 times log10 of 0.5, about -6.02 dB, and 1 gives 0 dB. Zero is
        // special-cased because Log10(0) is negative infinity, and -144 dB is used instead.
        float dB;
        if ( volume != 0 )
            dB = 20.0f * Mathf.Log10( volume );
        else
            dB = -144.0f;
        return dB;
    }

    //make DB [-80, 0] into linear volume [0-1]
    private static float decibelToLinear( float dB )
    {
        // Inverse of linearToDecibel: -20 dB gives 0.1 and 0 dB gives 1.
        float volume = Mathf.Pow( 10, dB / 20 );
        return volume;
    }

    private static float getGroupVolume( string group )
    {
        float dB;
        // Reads the exposed mixer parameter in decibels and returns the linear equivalent.
        instance.masterMixer.GetFloat( group, out dB );
        float volume = decibelToLinear( dB );
        return volume;
    }

    private static void setGroupVolume( string group, float volume )
    {
        // Gains are written in decibels because mixer volume parameters are decibel values.
        float dB = linearToDecibel( volume );
        instance.masterMixer.SetFloat( group, dB );
    }

    private static float calculateMusicVolume()
    {
        // Mute flags zero the result instead of changing stored slider values, so unmuting
        // restores the previous level. For example, master 0.8 and music 0.5 with no dim gives
        // 0.4, and 0.36 while the ghostly sound plays.
        float mutedVolume = muteMaster || muteMusic ? 0 : 1; //MUTE OVERRIDE
        float ghostVolumeAdjustment = instance.isPlayingGhostlyAmbientSound ? 0.9f : 1;
        return mutedVolume * ghostVolumeAdjustment * masterVolume * musicVolume * instance.musicDimVolume;
    }

    private static float calculateSoundsVolume()
    {
        float mutedVolume = muteMaster || muteSounds ? 0 : 1; //MUTE OVERRIDE
        return mutedVolume * masterVolume * soundsVolume * instance.soundsDimVolume;
    }

    private static float calculateSoundsUIVolume()
    {
        float mutedVolume = muteMaster || muteSoundsUI ? 0 : 1; //MUTE OVERRIDE
        // Shares soundsVolume and the sounds dim with calculateSoundsVolume; only the mute flag
        // differs.
        return mutedVolume * masterVolume * soundsVolume * instance.soundsDimVolume; //NOTE: USES SOUND VOLUME!
    }

    private static float calculateVoicesVolume()
    {
        float mutedVolume = muteMaster || muteVoices ? 0 : 1; //MUTE OVERRIDE
        // Voices ignore both timed dims.
        return mutedVolume * masterVolume * voicesVolume;
    }

    /// <summary>
    /// Finds a music clip's ceiling by reference match, checking the menu track, then the main
    /// tracks, then the DLC1 tracks; the first hit wins. A clip in none of them logs an error and
    /// gets 1.
    /// </summary>
    private static float maxVolumeForClip( AudioClip clip )
    {
        if ( menuTrack.clip == clip )
        {
            return menuTrack.volume;
        }
        for ( int i = 0; i < musicTracks.Length; ++i )
        {
            if ( musicTracks[i].clip == clip )
            {
                return musicTracks[i].volume;
            }
        }
        for ( int i = 0; i < musicDLC1Tracks.Length; ++i )
        {
            if ( musicDLC1Tracks[i].clip == clip )
            {
                return musicDLC1Tracks[i].volume;
            }
        }
        Debug.LogError( "Can't find max volume for clip with name " + clip.name + ". Return 1." );
        return 1f;
    }

    /// <summary>
    /// The 3D overloads differ only in which of loop, maxDistance and minDistance they override
    /// after createDefaultSource. A spatialBlend of 1 makes the source fully positional.
    /// </summary>
    public static AudioSource create3DSource( GameObject gameObject )
    {
        AudioSource audioSource = createDefaultSource( gameObject );
        audioSource.spatialBlend = 1f;
        return audioSource;
    }

    public static AudioSource create3DSource( GameObject gameObject, bool loop )
    {
        AudioSource audioSource = createDefaultSource( gameObject );
        audioSource.spatialBlend = 1f;
        audioSource.loop = loop;
        return audioSource;
    }

    public static AudioSource create3DSource( GameObject gameObject, bool loop, float maxDistance )
    {
        AudioSource audioSource = createDefaultSource( gameObject );
        audioSource.spatialBlend = 1f;
        audioSource.loop = loop;
        audioSource.maxDistance = maxDistance;
        return audioSource;
    }

    public static AudioSource create3DSource( GameObject gameObject, bool loop, float maxDistance, float minDistance )
    {
        AudioSource audioSource = createDefaultSource( gameObject );
        audioSource.spatialBlend = 1f;
        audioSource.loop = loop;
        audioSource.maxDistance = maxDistance;
        audioSource.minDistance = minDistance;
        return audioSource;
    }

    /// <summary>
    /// The 2D variants set spatialBlend to 0, so the object's position has no effect on the sound.
    /// </summary>
    public static AudioSource create2DSource( GameObject gameObject )
    {
        AudioSource audioSource = createDefaultSource( gameObject );
        audioSource.spatialBlend = 0f;
        return audioSource;
    }

    public static AudioSource create2DSource( GameObject gameObject, bool loop )
    {
        AudioSource audioSource = createDefaultSource( gameObject );
        audioSource.spatialBlend = 0f;
        audioSource.loop = loop;
        return audioSource;
    }

    /// <summary>
    /// Adds a source to the given object with neutral pitch and volume and linear rolloff. It does
    /// not register the source in audioSources; only the play2D methods do that.
    /// </summary>
    private static AudioSource createDefaultSource( GameObject gameObject )
    {
        AudioSource audioSource = gameObject.AddComponent<AudioSource>();
        audioSource.playOnAwake = false;
        audioSource.loop        = false;
        audioSource.volume      = 1f;
        audioSource.pitch       = 1f;
        audioSource.rolloffMode = AudioRolloffMode.Linear;
        audioSource.maxDistance = instance.defaultSoundMaxDistance;
        return audioSource;
    }

    /// <summary>
    /// Plays a 2D sound at its exact base volume and normal pitch, or silent when
    /// startWithZeroVolume is set so fadeIn2DSound can ramp it up. The source is tracked, so Update
    /// destroys it once it stops.
    /// </summary>
    public static void playClean2DSound( Sound sound, bool loop = false, bool startWithZeroVolume = false )
    {
        AudioSource audioSource = create2DSource( instance.gameObject, loop );
        audioSource.outputAudioMixerGroup = sound.mixerGroup;
        audioSource.clip = sound.clip;
        if ( !startWithZeroVolume )
        {
            audioSource.volume = sound.volume;
        }
        else
        {
            audioSource.volume = 0;
        }

        audioSource.Play();
        instance.audioSources.Add( audioSource );
    }

    /// <summary>
    /// Varied 2D play: a forcePitch of exactly 1 means a random pitch in the configured range, and
    /// any other value is used as given. Volume is always randomized around the base.
    /// </summary>
    public static void play2DSound( Sound sound, bool loop = false, float forcePitch = 1f )
    {
        AudioSource audioSource = create2DSource( instance.gameObject, loop );
        audioSource.outputAudioMixerGroup = sound.mixerGroup;
        audioSource.clip = sound.clip;
        if (forcePitch != 1)
            audioSource.pitch = forcePitch;
        else
            randomizeSoundPitch( audioSource );
        randomizeSoundVolume( audioSource, sound );
        audioSource.Play();
        instance.audioSources.Add( audioSource );
    }

    /// <summary>
    /// Matches by clip name rather than by Sound reference, so two entries sharing a clip count as
    /// the same sound. Only tracked 2D sources are checked.
    /// </summary>
    public static bool isPlaying2DSound( Sound sound )
    {
        foreach ( AudioSource currentAudioSource in instance.audioSources )
        {
            if ( currentAudioSource.isPlaying && currentAudioSource.clip.name == sound.clip.name )
                return true;
        }
        return false;
    }

    public static Sound playCleanRandom2DSound( Sound[] sounds, bool loop = false )
    {
        // Random.Range with int bounds excludes the upper bound, so any index from 0 to Length-1
        // can be picked; an empty array makes sounds[0] out of range.
        int index = UnityEngine.Random.Range( 0, sounds.Length );
        Sound chosenSound = sounds[index];
        playClean2DSound( chosenSound, loop );
        return chosenSound;
    }

    //Volume and pitch variability
    public static Sound playRandom2DSound( Sound[] sounds, bool loop = false, float forcePitch = 1f )
    {
        // Returns the chosen entry so callers can later stop or query that exact sound.
        int index = UnityEngine.Random.Range( 0, sounds.Length );
        Sound chosenSound = sounds[index];
        play2DSound( chosenSound, loop, forcePitch );
        return chosenSound;
    }

    public static bool isPlayingOneOf2DSounds( Sound[] sounds )
    {
        foreach ( var sound in sounds )
        {
            if ( isPlaying2DSound( sound ) )
                return true;
        }
        return false;
    }

    public static void stop2DSound( Sound sound )
    {
        // Destroys every tracked source with the clip's name, whether playing or not, and leaves
        // the others alone.
        for ( int i = instance.audioSources.Count - 1; i >= 0; --i )
        {
            if ( instance.audioSources[i].clip.name == sound.clip.name )
            {
                Destroy( instance.audioSources[i] );
                instance.audioSources.RemoveAt( i );
            }
        }
    }

    /// <summary>
    /// Meant to be called every frame: each call moves matching sources toward the base volume by 3
    /// units per unscaled second. At 60 fps the step is 0.05, so going from 0 to 1 takes 20 frames.
    /// With no matching source it starts one through playClean2DSound with loop true, passing this
    /// method's loop argument as the zero-volume flag.
    /// </summary>
    public static void fadeIn2DSound( Sound sound, bool loop = false )
    {
        bool foundSoundToFadeIn = false;
        for ( int i = instance.audioSources.Count - 1; i >= 0; --i )
        {
            if ( instance.audioSources[i].clip.name == sound.clip.name )
            {
                float step = 3f * Time.unscaledDeltaTime; //3f feels good for fade in of portal ambience 
                instance.audioSources[i].volume = Mathf.MoveTowards( instance.audioSources[i].volume, sound.volume, step );
                foundSoundToFadeIn = true;
            }
        }
        if ( !foundSoundToFadeIn )
        {
            playClean2DSound( sound, true, loop );
        }

    }

    /// <summary>
    /// Per-frame counterpart of fadeIn2DSound: it moves matching sources toward 0 at the same rate
    /// and destroys each one once MoveTowards lands exactly on 0.
    /// </summary>
    public static void fadeOut2DSound( Sound sound )
    {
        for ( int i = instance.audioSources.Count - 1; i >= 0; --i )
        {
            if ( instance.audioSources[i].clip.name == sound.clip.name )
            {
                float step = 3f * Time.unscaledDeltaTime; //3f feels good for fade in of portal ambience
                instance.audioSources[i].volume = Mathf.MoveTowards( instance.audioSources[i].volume, 0f, step );
                if (instance.audioSources[i].volume == 0)
                {
                    Destroy( instance.audioSources[i] );
                    instance.audioSources.RemoveAt( i );
                }
            }
        }
    }

    /// <summary>
    /// Clearing loop lets the current pass finish; Update then destroys the source when it stops
    /// playing.
    /// </summary>
    public static void stopLooping2DSound( Sound sound )
    {
        for ( int i = instance.audioSources.Count - 1; i >= 0; --i )
        {
            if ( instance.audioSources[i].clip.name == sound.clip.name )
            {
                instance.audioSources[i].loop = false;
            }
        }
    }

    //Volume and pitch variability
    public static void play3DSound( AudioSource audioSource, Sound sound, bool randomizePitch = true )
    {
        if ( randomizePitch ) randomizeSoundPitch( audioSource );
        randomizeSoundVolume( audioSource, sound );
        audioSource.clip = sound.clip;
        audioSource.outputAudioMixerGroup = sound.mixerGroup;
        audioSource.Play();
    }

    //Volume and pitch variability
    public static Sound playRandom3DSound( AudioSource audioSource, Sound[] sounds )
    {
        int index = UnityEngine.Random.Range( 0, sounds.Length );
        Sound chosenSound = sounds[index];
        play3DSound( audioSource, chosenSound );
        return chosenSound;
    }

    /// <summary>
    /// Creates a new object at the position with a 3D source at default settings. The object is not
    /// tracked here; it carries a DelayedAudioSourceDestroy component.
    /// </summary>
    private static AudioSource createAudioSourceAtPosition( Vector3 position )
    {
        GameObject gameObject = new GameObject()
        {
            transform = { position = position }
        };
        AudioSource source = create3DSource( gameObject );
        gameObject.AddComponent<DelayedAudioSourceDestroy>();
        return source;
    }

    //Volume and pitch variability
    public static void play3DSoundAtPosition( Sound sound, Vector3 position )
    {
        AudioSource audioSource = createAudioSourceAtPosition( position );
        play3DSound( audioSource, sound );
    }

    /// <summary>
    /// The distance overrides are applied before Play, so the sound starts with the intended
    /// attenuation.
    /// </summary>
    public static void play3DSoundAtPosition( Sound sound, Vector3 position, float maxDistance )
    {
        AudioSource audioSource = createAudioSourceAtPosition( position );
        audioSource.maxDistance = maxDistance;
        play3DSound( audioSource, sound );
    }

    public static void play3DSoundAtPosition( Sound sound, Vector3 position, float maxDistance, float minDistance )
    {
        AudioSource audioSource = createAudioSourceAtPosition( position );
        audioSource.maxDistance = maxDistance;
        audioSource.minDistance = minDistance;
        play3DSound( audioSource, sound );
    }

    //Volume and pitch variability
    public static Sound playRandom3DSoundAtPosition( Sound[] sounds, Vector3 position )
    {
        int index = UnityEngine.Random.Range( 0, sounds.Length );
        Sound chosenSound = sounds[index];
        play3DSoundAtPosition( chosenSound, position );
        return chosenSound;
    }

    public static void randomizeSoundPitch( AudioSource audioSource )
    {
        // UnityEngine.Random.Range for floats is inclusive at both ends.
        audioSource.pitch = UnityEngine.Random.Range( instance.lowPitchRange, instance.highPitchRange );
    }

    public static void randomizeSoundVolume( AudioSource audioSource, Sound sound )
    {
        // The bounds scale with the base volume. For example, volume 0.5 with low 0.1 and high 0.2
        // gives 0.45 to 0.6.
        float lowVolumeBoundary = sound.volume - sound.volume * instance.lowVolumeVariabilityPercentage;
        float highVolumeBoundary = sound.volume + sound.volume * instance.highVolumeVariabilityPercentage;
        audioSource.volume = UnityEngine.Random.Range( lowVolumeBoundary, highVolumeBoundary );
    }
    
    //Fisher-Yates shuffle
    public static void shuffle( List<Sound> list )
    {
        // In-place Fisher-Yates: walking n down from Count-1 to 1, it swaps index n with a random
        // index in 0..n. For example, with three items, n 2 swaps slot 2 with any of slots 0 to 2,
        // then n 1 swaps slot 1 with slot 0 or 1. Lists of 0 or 1 items are untouched.
        System.Random random = new System.Random();
        int numLeftToShuffle = list.Count;
        while ( numLeftToShuffle > 1 )
        {
            numLeftToShuffle--;
            int randomlyChosenIndex = random.Next( numLeftToShuffle + 1 );
            Sound value = list[randomlyChosenIndex];
            list[randomlyChosenIndex] = list[numLeftToShuffle];
            list[numLeftToShuffle] = value;
        }
    }

    /// <summary>
    /// Builds the playlist for the current level and starts it, crossfading over 1 second if music
    /// is playing and otherwise cutting straight to it. It reads musicTracks from index 0 up to
    /// numTracks, so musicTracks needs at least 9 entries.
    /// </summary>
    public static void playGameSoundtrack()
    {
        //ADD THE FIRST X TRACKS, DEPENDING ON THE LEVEL
        bool isMainGame = Game.startedFrom == StartedFrom.DEFAULT;
        bool isFullGame = (!Game.isSpeedrun() || !Speedrun.settings.fullGame) && !Game.isEndless();
        bool isEp = LevelSelector.isEpLevel( Game.currentLevel );
        DLC dlc = LevelSelector.getLevelDLC( Game.currentLevel );
        // By default the playlist is the first nine main tracks. A main-game full run on a
        // non-episode, non-DLC level limits it by zone: zone 1 gives tracks 0 to 2, zone 5 gives
        // tracks 0 to 5, and that zone's track must play first.
        int numTracks = 9;
        int requiredTrackIndex = -1;
        if ( isMainGame && isFullGame && !isEp && dlc == DLC.NONE )
        {
            requiredTrackIndex = LevelSelector.zoneForLevel( Game.currentLevel );
            numTracks = requiredTrackIndex < 3 ? 3 : requiredTrackIndex + 1;
        }
        instance.selectedMusicTracks.Clear();
        for ( int i = 0; i < numTracks; ++i )
        {
            instance.selectedMusicTracks.Add( musicTracks[i] );
        }

        //SHUFFLE SO WE HAVE IT UNTIL DLC1 IS ADDED
        instance.musicTrackIndex = 0;
        if ( requiredTrackIndex >= 0 )
        {
            // The required track is found again by clip name after the shuffle, so playback starts
            // on it and then continues through the shuffled order. DLC1 tracks are not added on
            // this path.
            string requiredTrackName = instance.selectedMusicTracks[requiredTrackIndex].clip.name;
            shuffle( instance.selectedMusicTracks );
            for ( int i = 0; i < instance.selectedMusicTracks.Count; ++i )
            {
                if ( instance.selectedMusicTracks[i].clip.name == requiredTrackName )
                {
                    instance.musicTrackIndex = i;
                    break;
                }
            }
        }
        else if ( dlc == DLC.NONE )
        {
            // Before DLC1 music has ever played for this account the test value is 1, so this
            // branch is taken; after that it is taken about 60% of the time. It inserts each DLC1
            // track at index 0 ahead of the shuffled main tracks, so the DLC1 tracks play first,
            // in reverse of their array order.
            if ( (!Accounts.current.playedDLC1Soundtrack ? 1 : UnityEngine.Random.Range( 0f, 1f )) > 0.4f )
            {
                shuffle( instance.selectedMusicTracks );
                for ( int i = 0; i < musicDLC1Tracks.Length; ++i )
                {
                    instance.selectedMusicTracks.Insert( 0, musicDLC1Tracks[i] );
                }
            }
            else
            {
                // Otherwise the DLC1 tracks are mixed in and shuffled with the rest.
                for ( int i = 0; i < musicDLC1Tracks.Length; ++i )
                {
                    instance.selectedMusicTracks.Add( musicDLC1Tracks[i] );
                }
                shuffle( instance.selectedMusicTracks );
            }
            Accounts.current.playedDLC1Soundtrack = true;
        }
        else
        {
            // DLC levels get only the nine shuffled main tracks.
            shuffle( instance.selectedMusicTracks );
        }

        Sound newTrack = instance.selectedMusicTracks[instance.musicTrackIndex];
        // From IN_TRANSITION this takes the else path, which cuts the crossfade short: the next
        // source is silenced and the active source restarts on the new track.
        if (instance.musicState == MusicState.PLAYING)
        {
            transitionToNewSoundtrack( newTrack, 1 );
        }
        else
        {
            instance.nextMusicSource.Stop();
            instance.nextMusicSource.volume = 0;
            playNewSoundtrack( newTrack );
        }
    }

    public static void playMenuSoundtrack( float fadeTime = 1f )
    {
        // Menu music loops, so Update's near-end check never moves away from it.
        if ( instance.musicState == MusicState.PLAYING || instance.musicState == MusicState.IN_TRANSITION )
        {
            transitionToNewSoundtrack( menuTrack, fadeTime, true );
        }
        else
        {
            playNewSoundtrack( menuTrack, true );
        }
    }

    /// <summary>
    /// Starts a track immediately on activeMusicSource, from the beginning and at its ceiling
    /// volume, replacing whatever that source was playing; nextMusicSource is left as it is.
    /// </summary>
    private static void playNewSoundtrack( Sound soundtrack, bool loop = false )
    {
        instance.activeMusicSource.clip = soundtrack.clip;
        instance.activeMusicSource.volume = soundtrack.volume;
        instance.activeMusicSource.outputAudioMixerGroup = soundtrack.mixerGroup;
        instance.activeMusicSource.loop = loop;

        //START PLAYING FROM THIS POINT IN THE SONG
        instance.activeMusicSource.time = 0f;
        instance.activeMusicSource.Play();
        instance.musicState = MusicState.PLAYING;
    }

    /// <summary>
    /// Starts the new track silently on nextMusicSource and leaves the fade to Update. Calling it
    /// mid-fade resets the progress to 0 with the new track on the incoming source. fadeTime is the
    /// crossfade length in unscaled seconds.
    /// </summary>
    private static void transitionToNewSoundtrack( Sound soundtrack, float fadeTime = 1f, bool loop = false )
    {
        //INITIALIZE THE NEXT MUSIC SOURCE
        instance.nextMusicSource.clip = soundtrack.clip;
        instance.nextMusicSource.volume = 0f;
        instance.nextMusicSource.outputAudioMixerGroup = soundtrack.mixerGroup;

        //START PLAYING FROM THIS POINT IN THE SONG
        instance.nextMusicSource.time = 0f;
        instance.nextMusicSource.loop = loop;
        instance.nextMusicSource.Play();
        instance.timeInTransition = 0f;

        instance.crossfadeTime = fadeTime;
        instance.musicState = MusicState.IN_TRANSITION;
    }

    public static void stopPlayingSoundtrack()
    {
        // Also clears both timed dims, so the next soundtrack starts at full gain.
        if(instance.musicState != MusicState.STOPPED)
        {
            instance.activeMusicSource.Stop();
            instance.nextMusicSource.Stop();
            instance.musicDimmed = false;
            instance.soundsDimmed = false;
            instance.musicDimVolume = 1;
            instance.soundsDimVolume = 1;
            instance.musicState = MusicState.STOPPED;
        }
    }

    public static bool isPlayingGameSoundtrack()
    {
        if (instance.musicState == MusicState.PLAYING || instance.musicState == MusicState.IN_TRANSITION)
        {
            // During a crossfade the active source still holds the outgoing track, so this reports
            // on that track until the swap.
            string activeTrackName = instance.activeMusicSource.clip.name;
            foreach (Sound sound in musicTracks)
            {
                if (sound.clip.name == activeTrackName)
                {
                    return true;
                }
            }
            foreach (Sound sound in musicDLC1Tracks)
            {
                if (sound.clip.name == activeTrackName)
                {
                    return true;
                }
            }
        }

        return false;
    }

    public static bool isPlayingMenuSoundtrack()
    {
        if (instance.musicState == MusicState.PLAYING || instance.musicState == MusicState.IN_TRANSITION)
        {
            string activeTrackName = instance.activeMusicSource.clip.name;
            if ( menuTrack.clip.name == activeTrackName)
            {
                return true;
            }

        }
        return false;
    }

    /// <summary>
    /// Starts a dim lasting duration seconds, or lengthens a running one. For example, dim time 2
    /// with 1.5 seconds elapsed leaves 0.5; a new 2-second request raises dim time to 4, which also
    /// moves the curve position back from 0.75 to 0.375. A request no longer than the remaining
    /// time changes nothing.
    /// </summary>
    public static void dimMusicTemporarily( float duration = 2f )
    {
        if ( instance.musicDimmed )
        {
            float remainingTimeToFadeOut = instance.musicVolumeDimTime - instance.musicVolumeDimTimer;
            if ( duration > remainingTimeToFadeOut )
            {
                instance.musicVolumeDimTime += duration;
            }
        }
        else
        {
            instance.musicDimmed = true;
            instance.musicVolumeDimTime = duration;
            instance.musicVolumeDimTimer = 0;
        }
    }

    /// <summary>
    /// Same as dimMusicTemporarily, but for the sounds and UI gains; duration has no default here.
    /// </summary>
    public static void dimSoundsTemporarily( float duration )
    {        
        if (instance.soundsDimmed)
        {
            float remainingTimeToFadeOut = instance.soundsVolumeDimTime - instance.soundsVolumeDimTimer;
            if ( duration > remainingTimeToFadeOut )
            {
                instance.soundsVolumeDimTime += duration;
            }
        }
        else
        {
            instance.soundsDimmed = true;
            instance.soundsVolumeDimTime = duration;
            instance.soundsVolumeDimTimer = 0;
        }
    }

    /// <summary>
    /// The flag blocks a second copy and lowers music gain to 90% until stopGhostlyAmbientSound or
    /// stopLooped2DSounds clears it. Passing pitch 1 means play2DSound still randomizes the pitch.
    /// </summary>
    public static void playGhostlyAmbientSound()
    {
        if ( !instance.isPlayingGhostlyAmbientSound )
        {
            play2DSound( sounds2D.ghostlyAmbient, true, 1 );
            instance.isPlayingGhostlyAmbientSound = true;
        }
    }

    public static void stopGhostlyAmbientSound()
    {
        if ( instance.isPlayingGhostlyAmbientSound )
        {
            stop2DSound( sounds2D.ghostlyAmbient );
            instance.isPlayingGhostlyAmbientSound = false;
        }
    }

    /// <summary>
    /// Destroys every tracked looping 2D source. The ghostly ambient sound is one of them, so its
    /// flag is cleared here too.
    /// </summary>
    public static void stopLooped2DSounds()
    {
        for ( int i = instance.audioSources.Count - 1; i >= 0; --i )
        {
            if ( instance.audioSources[i].loop )
            {
                Debug.Log("Removed looping audio source: " + instance.audioSources[i].clip.name);
                Destroy( instance.audioSources[i] );
                instance.audioSources.RemoveAt( i );
            }
        }
        instance.isPlayingGhostlyAmbientSound = false;
    }

    /// <summary>
    /// Looks up a public field of Sounds2D by exact name. A single Sound comes back wrapped in a
    /// new one-element array, an array field comes back as the field's own array, and an unknown
    /// name yields an empty array.
    /// </summary>
    public static Sound[] get2DSoundsByName(string clipName)
    {
        FieldInfo[] fields = typeof( Sounds2D ).GetFields();
        foreach (FieldInfo info in fields)
        {
            if (info.Name == clipName)
            {
                object value = info.GetValue( sounds2D );
                if (value is Sound)
                {
                    Sound sd = (Sound)value;
                    return new Sound[] { sd };
                }
                else
                {
                    return (Sound[])value;
                }

            }
        }
        return new Sound[] { };
    }

    /// <summary>
    /// Same lookup as get2DSoundsByName, over the fields of Sounds3D.
    /// </summary>
    public static Sound[] get3DSoundsByName( string clipName )
    {
        FieldInfo[] fields = typeof( Sounds3D ).GetFields();
        foreach ( FieldInfo info in fields )
        {
            if ( info.Name == clipName )
            {
                object value = info.GetValue( sounds3D );
                if ( value is Sound )
                {
                    Sound sd = (Sound)value;
                    return new Sound[] { sd };
                }
                else
                {
                    return (Sound[])value;
                }

            }
        }
        return new Sound[] { };
    }

    /// <summary>
    /// Asks Unity to load audio data for main and DLC1 music clips that are unloaded or failed,
    /// skipping clips that are already loading or loaded. The menu track is not included.
    /// </summary>
    public static void preloadSoundtracksAudioData()
    {
        foreach (Sound sound in musicTracks)
        {
            if (sound.clip.loadState == AudioDataLoadState.Unloaded || sound.clip.loadState == AudioDataLoadState.Failed)
            {
                sound.clip.LoadAudioData();
            }
        }
        foreach (Sound sound in musicDLC1Tracks)
        {
            if (sound.clip.loadState == AudioDataLoadState.Unloaded || sound.clip.loadState == AudioDataLoadState.Failed)
            {
                sound.clip.LoadAudioData();
            }
        }
    }
}
