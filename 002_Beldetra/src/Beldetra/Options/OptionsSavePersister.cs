/*
 * Holds the player's settings and the persisters that store them and the save slots. OptionsSave
 * groups language, audio, graphics, console and mobile sections, each filled with defaults when it
 * is built, and OptionsSavePersister stores it under the "Options" pref, as InputSavePersister
 * does for InputSave under "Inputs". The Equals overrides let callers compare edited options with
 * stored ones field by field, and the Copy methods give separate copies to edit. Each numbered
 * slot persister only fixes a slot number for SlotSavePersister, which keys its FileSave by that
 * number and builds a default file on New.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;
using Beldetra.Persisters;
using System.ComponentModel;
using Calratec;
using Calratec.Dialog;
using Calratec.Extensions;

namespace Beldetra.Options {
	public class OptionsSavePersister : BeldetraPersister<OptionsSave> {
		/// <summary>
		/// The pref key is set in the constructor, before any load or save, so every instance reads
		/// and writes the same "Options" entry.
		/// </summary>
		public OptionsSavePersister() {
			ResolvePref("Options");
		}

		/// <summary>
		/// Typed access to PersistedObj; reading or writing it is the same as using the base
		/// property.
		/// </summary>
		public OptionsSave TheOptionsSave {
			get { return PersistedObj; }
			set { PersistedObj = value; }
		}

		/// <summary>
		/// Replaces the stored options with a fresh OptionsSave, whose constructor fills every
		/// section with its defaults.
		/// </summary>
		public override void New() {
			TheOptionsSave = new OptionsSave();
		}
	}
    #region Sections
    [Serializable]
    public class OptionsSave {
        public AudioOptions AudioOptions;
        public GraphicsOptions GraphicsOptions;
        public ConsoleOptions ConsoleOptions;
        public LanguageOptions LanguageOptions;
        public MobileOptions MobileOptions;

        /// <summary>
        /// Every section is created here, so no section field is null on a newly built save.
        /// </summary>
        public OptionsSave() {
            LanguageOptions = new LanguageOptions();
            AudioOptions = new AudioOptions();
            GraphicsOptions = new GraphicsOptions();
            ConsoleOptions = new ConsoleOptions();
            MobileOptions = new MobileOptions();
        }

        /// <summary>
        /// Compares only the audio, graphics and language sections, each with its own Equals, so
        /// console and mobile values do not change the result; anything that is not an OptionsSave,
        /// null included, gives false.
        /// </summary>
        public override bool Equals(object obj) {
            OptionsSave asOptions = obj as OptionsSave;
            if (asOptions == null) {
                return false;
            }

            return AudioOptions.Equals(asOptions.AudioOptions) &&
                GraphicsOptions.Equals(asOptions.GraphicsOptions) &&
                LanguageOptions.Equals(asOptions.LanguageOptions);
        }
	}
    #endregion

    #region LanguageOptions
    [Serializable]
    public class LanguageOptions {
        /// <summary>
        /// With no initializer this starts at the first Voice value, English.
        /// </summary>
        public Voice voice;
        public Subtitles subtitles = Subtitles.Off;
        /// <summary>
        /// Set from the device language when the object is built, so a new save on a French system
        /// starts with Text.French.
        /// </summary>
        public Text text = DefaultTextLanguage;

        /// <summary>
        /// Maps the system language to one of the five text languages; any other language, English
        /// included, falls to GBEnglish.
        /// </summary>
        private static Text DefaultTextLanguage {
            get {
                switch (Application.systemLanguage) {
                    case SystemLanguage.German:
                        return Text.German;
                    case SystemLanguage.French:
                        return Text.French;
                    case SystemLanguage.Spanish:
                        return Text.Spanish;
                    case SystemLanguage.Italian:
                        return Text.Italian;
                    default:
                        return Text.GBEnglish;
                }
            }
        }

        /// <summary>
        /// Turns the stored Text into the matching Language, e.g. Text.Spanish gives
        /// Language.Spanish; any value the first four branches miss, which among the defined values
        /// is only Text.Italian, returns Language.Italian.
        /// </summary>
        public Language GetTextLanguage() {
            if (text == Text.GBEnglish) {
                return Language.English;
            }
            else if (text == Text.German) {
                return Language.German;
            }
            else if (text == Text.French) {
                return Language.French;
            }
            else if (text == Text.Spanish) {
                return Language.Spanish;
            }
            else {
                return Language.Italian;
            }
        }

        /// <summary>
        /// Equal only when subtitles, text language and voice all match.
        /// </summary>
        public override bool Equals(object obj) {
            LanguageOptions asLanguageOptions = obj as LanguageOptions;
            if (asLanguageOptions == null) {
                return false;
            }

            return subtitles.Equals(asLanguageOptions.subtitles) &&
                text.Equals(asLanguageOptions.text) && 
                voice.Equals(asLanguageOptions.voice);
        }

        /// <summary>
        /// Each Description attribute holds the language's name as written in that language.
        /// </summary>
        public enum Text {
            [Description("Queen's English")]
            GBEnglish,

            [Description("Deutsch")]
            German,

            [Description("Français")]
            French,

            [Description("Español")]
            Spanish,

            [Description("Italiano")]
            Italian,
        }

        public enum Voice {
            English,
            American
        }

        public enum Subtitles {
            On,
            Off
        }
    }
    #endregion

    #region AudioOptions
    [Serializable]
    public class AudioOptions {
        /// <summary>
        /// All four volumes start at 80; Equals compares them as exact floats, so 79.999 and 80
        /// count as different.
        /// </summary>
        public float masterVolume = 80;
        public float musicVolume = 80;
        public float sfxVolume = 80;
        public float dialogueVolume = 80;

        public override bool Equals(object obj) {
            AudioOptions asAudioOptions = obj as AudioOptions;
            if (asAudioOptions == null) {
                return false;
            }

            return dialogueVolume.Equals(asAudioOptions.dialogueVolume) &&
                masterVolume.Equals(asAudioOptions.masterVolume) &&
                musicVolume.Equals(asAudioOptions.musicVolume) &&
                sfxVolume.Equals(asAudioOptions.sfxVolume);
        }
    }
	#endregion

    #region ConsoleOptions
    [Serializable]
	public class ConsoleOptions {
		/// <summary>
		/// Both scales start at 100; Copy puts them into a new instance that can be edited without
		/// touching this one.
		/// </summary>
		public float HorizontalScale = 100;
		public float VerticalScale = 100;

		public ConsoleOptions Copy() {
			ConsoleOptions copyOfObj = new ConsoleOptions();
			copyOfObj.HorizontalScale = HorizontalScale;
			copyOfObj.VerticalScale = VerticalScale;
			return copyOfObj;
		}
	}
    #endregion

    #region GraphicsOptions
    [Serializable]
	public class GraphicsOptions {
        /// <summary>
        /// The parameterless constructor reads the current screen size at the moment the options
        /// object is built.
        /// </summary>
        public Resolution Resolution = new Resolution();
        public Toggle FullScreen;
        public Quality QualitySetting;
        public TargetFPS FPS;

        /// <summary>
        /// Starts as the shared static Mobile preset object itself, not a copy, so writing to its
        /// fields would change the preset; Copy below builds a separate instance.
        /// </summary>
        public GraphicsQualitySettings CustomQualitySettings = GraphicsQualitySettings.Mobile;
		
		/// <summary>
		/// A null Resolution on either side is first replaced with one read from the current
		/// screen, so this call can change both objects and a missing resolution equals the current
		/// screen size. Resolutions compare width and height only; the quality settings compare all
		/// nine fields.
		/// </summary>
		public override bool Equals(object obj) {
			GraphicsOptions asGraphicsOptions = obj as GraphicsOptions;
			if (asGraphicsOptions == null) {
				return false;
			}

            if (asGraphicsOptions.Resolution == null) {
                asGraphicsOptions.Resolution = new Resolution();
            }
            if (Resolution == null) {
                Resolution = new Resolution();
            }

            return Resolution.Equals(asGraphicsOptions.Resolution) &&
                QualitySetting == asGraphicsOptions.QualitySetting &&
                FullScreen == asGraphicsOptions.FullScreen &&
                FPS == asGraphicsOptions.FPS &&
                CustomQualitySettings.Equals(asGraphicsOptions.CustomQualitySettings);
		}

		/// <summary>
		/// Builds a new Resolution and a new GraphicsQualitySettings with every field copied, so
		/// editing the copy changes neither this object nor a shared preset such as Mobile.
		/// </summary>
		public GraphicsOptions Copy() {
			GraphicsOptions copyOfObj = new GraphicsOptions();
			copyOfObj.Resolution = new Resolution(Resolution.Description, Resolution.width, Resolution.height);
			copyOfObj.FullScreen = FullScreen;
			copyOfObj.QualitySetting = QualitySetting;
			copyOfObj.FPS = FPS;
			copyOfObj.CustomQualitySettings = new GraphicsQualitySettings() {
				ShadowResolution = CustomQualitySettings.ShadowResolution,
				TextureDetail = CustomQualitySettings.TextureDetail,
				RealtimeReflections = CustomQualitySettings.RealtimeReflections,
				Highlighting = CustomQualitySettings.Highlighting,
				Bloom = CustomQualitySettings.Bloom,
				Vignetting = CustomQualitySettings.Vignetting,
				MotionBlur = CustomQualitySettings.MotionBlur,
				Antialiasing = CustomQualitySettings.Antialiasing,
				DepthOfField = CustomQualitySettings.DepthOfField
			};
			return copyOfObj;
		}

		[Serializable]
		public class GraphicsQualitySettings {
			/// <summary>
			/// These fields start at the zero value of their enums; each of the four presets below
			/// sets all of them.
			/// </summary>
			public Quality ShadowResolution = 0;
			public Quality TextureDetail = 0;
			public Toggle RealtimeReflections = 0;
			public Toggle Highlighting = 0;
			public Toggle Bloom = 0;
			public Toggle Vignetting = 0;
			public Toggle MotionBlur = 0; 
			public Toggle DepthOfField = 0;
			public Toggle Antialiasing = 0;

			/// <summary>
			/// Runs before the class is first used, which includes the CustomQualitySettings
			/// initializer in GraphicsOptions, so Mobile is already set when that initializer reads
			/// it.
			/// </summary>
			static GraphicsQualitySettings() {
				Mobile = new GraphicsQualitySettings() {
					ShadowResolution = Quality.Low,
					TextureDetail = Quality.Medium,
					RealtimeReflections = Toggle.Off,
					Highlighting = Toggle.Off,
					Bloom = Toggle.Off,
					Vignetting = Toggle.Off,
					MotionBlur = Toggle.Off,
					DepthOfField = Toggle.Off,
					Antialiasing = Toggle.Off
				};
				Low = new GraphicsQualitySettings() {
					ShadowResolution = Quality.Low,
					TextureDetail = Quality.Medium,
					RealtimeReflections = Toggle.Off,
					Highlighting = Toggle.On,
					Bloom = Toggle.Off,
					Vignetting = Toggle.Off,
					MotionBlur = Toggle.Off,
					DepthOfField = Toggle.Off,
					Antialiasing = Toggle.Off,
				};
				Medium = new GraphicsQualitySettings() {
					ShadowResolution = Quality.Medium,
					TextureDetail = Quality.High,
					RealtimeReflections = Toggle.Off,
					Highlighting = Toggle.On,
					Bloom = Toggle.On,
					Vignetting = Toggle.On,
					MotionBlur = Toggle.Off,
					DepthOfField = Toggle.On,
					Antialiasing = Toggle.Off

				};
				High = new GraphicsQualitySettings() {
					ShadowResolution = Quality.High,
					TextureDetail = Quality.High,
					RealtimeReflections = Toggle.On,
					Highlighting = Toggle.On,
					Bloom = Toggle.On,
					Vignetting = Toggle.On,
					MotionBlur = Toggle.On,
					DepthOfField = Toggle.On,
					Antialiasing = Toggle.On
				};
			}


			public static GraphicsQualitySettings Mobile;

			public static GraphicsQualitySettings Low;

			public static GraphicsQualitySettings Medium;

			public static GraphicsQualitySettings High;

			/// <summary>
			/// Equal only when all nine quality and toggle settings match.
			/// </summary>
			public override bool Equals(object obj) {
				GraphicsQualitySettings asGraphicsQualitySettings = obj as GraphicsQualitySettings;
				if (asGraphicsQualitySettings == null) {
					return false;
				}

				return ShadowResolution == asGraphicsQualitySettings.ShadowResolution &&
                    TextureDetail == asGraphicsQualitySettings.TextureDetail &&
                    RealtimeReflections == asGraphicsQualitySettings.RealtimeReflections &&
                    Highlighting == asGraphicsQualitySettings.Highlighting &&
                    Bloom == asGraphicsQualitySettings.Bloom &&
                    Vignetting == asGraphicsQualitySettings.Vignetting &&
                    MotionBlur == asGraphicsQualitySettings.MotionBlur &&
                    Antialiasing == asGraphicsQualitySettings.Antialiasing &&
                    DepthOfField == asGraphicsQualitySettings.DepthOfField;
			}
		}
	}
	[Serializable]
	public class Resolution {
		/// <summary>
		/// Reads the current screen size; on a 1920 by 1080 screen the description becomes
		/// "1920x1080".
		/// </summary>
		public Resolution() { 
			width = Screen.width;
			height = Screen.height;
			Description = width + "x" + height;
		}
		
		public Resolution(int width, int height) {
			Description = width + "x" + height;
			this.width = width;
			this.height = height;
		}
		
		/// <summary>
		/// Keeps the given description instead of building one, which lets GraphicsOptions.Copy
		/// carry a description over unchanged.
		/// </summary>
		public Resolution(string description, int width, int height) {
			Description = description;
			this.width = width;
			this.height = height;
		}

		public override string ToString () {
			return Description;
		}
		
		/// <summary>
		/// Only width and height are compared, so two resolutions of the same size but with
		/// different descriptions are equal.
		/// </summary>
		public override bool Equals(object obj) {
			Resolution asResolution = obj as Resolution;
			if (asResolution == null) {
				return false;
			}

			return height.Equals(asResolution.height) &&
                width.Equals(asResolution.width);
		}

		public string Description;
		public int height;
		public int width;
	}

	#endregion

    #region MobileOptions
    [Serializable]
    public class MobileOptions {
        /// <summary>
        /// Both toggles start as Toggle.Off, the value the static getters below return.
        /// </summary>
        public Toggle RetinaResolution = IsRetinaResolutionToggle;
        public Toggle LargeIcons = LargeIconsToggle;

        private static bool IsNewDevice {
            get {
                    return false;
            }
        }

        private static bool IsIPad {
            get {
                return false;
            }
        }

        private static Toggle IsRetinaResolutionToggle {
            get {
                return Toggle.Off;
            }
        }
        private static Toggle LargeIconsToggle {
            get {
                return Toggle.Off;
            }
        }

        /// <summary>
        /// Copies both toggles into a new instance that can be changed on its own.
        /// </summary>
        public MobileOptions Copy() {
            MobileOptions copyOfObj = new MobileOptions();
            copyOfObj.LargeIcons = LargeIcons;
            copyOfObj.RetinaResolution = RetinaResolution;
            return copyOfObj;
        }
    }
    #endregion

    #region InputSave
    public class InputSavePersister : BeldetraPersister<InputSave> {
        /// <summary>
        /// Keys the input settings under the "Inputs" pref, as OptionsSavePersister does with
        /// "Options".
        /// </summary>
        public InputSavePersister() {
            ResolvePref("Inputs");
        }

        public InputSave TheInputSave {
            get { return PersistedObj; }
            set { PersistedObj = value; }
        }
       
        public override void New() {
            TheInputSave = new InputSave();
        }
    }

    [Serializable]
    public class InputSave {
		/// <summary>
		/// The enum field is left out of the XML; the int property below writes and reads it under
		/// the element name TheInputType.
		/// </summary>
		[XmlIgnore]
		public Calratec.InputManager.Model.InputType TheInputType;
		[XmlElement("TheInputType")]
		public int TheInputTypeForSerialization {
			get {
				int typeAsInt = (int) TheInputType;
				if (!Enum.IsDefined(typeof(Beldetra.InteractiveItem.StandardItem.StandardItem.ItemState), typeAsInt)) {
					typeAsInt = 0;
				}
				return typeAsInt;
			}

			set {
				if (!Enum.IsDefined(typeof(Beldetra.InteractiveItem.StandardItem.StandardItem.ItemState), value)) {
					TheInputType = Calratec.InputManager.Model.InputType.Gamepad;
				}
				else {
					TheInputType = (Calratec.InputManager.Model.InputType) value;
				}
			}
		}
    }
    #endregion
}

namespace Beldetra.Persisters {
    #region SlotSavePersister
    /// <summary>
    /// Each numbered subclass only fixes its slot number, giving one injectable type per slot.
    /// </summary>
    public class Slot1Persister : SlotSavePersister {
        public Slot1Persister() : base(1) {
        }

    }

    public class Slot2Persister : SlotSavePersister {
        public Slot2Persister() : base(2) {
        }
    }

    public class Slot3Persister : SlotSavePersister {
        public Slot3Persister() : base(3) {
        }
    }

    public class Slot4Persister : SlotSavePersister {
        public Slot4Persister() : base(4) {
        }
    }

    [Serializable]
    public class SlotSavePersister : BeldetraPersister<FileSave> {
        /// <summary>
        /// Format string for a slot's pref key, filled in with the slot number.
        /// </summary>
        public const string SlotPrefix = "Slot {0}";

        int _slotNumber;

        /// <summary>
        /// The pref key comes from the slot number, so each numbered persister reads and writes its
        /// own entry.
        /// </summary>
        public SlotSavePersister(int slotNumber) {
            _slotNumber = slotNumber;
            ResolvePref(SlotPrefix.format(slotNumber));
        }

        /// <summary>
        /// Reads through to the loaded file, so PersistedObj must first be set by a load or by New.
        /// </summary>
        public LevelSave NowLevel {
            get { return PersistedObj.NowLevel; }
        }

        /// <summary>
        /// Uses FileSave.CreateDefault, whereas GameSaveManager.NewSlot uses the plain FileSave
        /// constructor.
        /// </summary>
        public override void New() {
            PersistedObj = FileSave.CreateDefault();
        }
    }
    #endregion
}
