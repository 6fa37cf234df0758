using System;
using ClassLibrary.IO;
using stayfocused2.Constants;
using System.Windows.Forms;
using System.Xml.Serialization;
using stayfocused2.Properties;

namespace stayfocused2
{
    /// <summary>
    /// Application settings kept as a singleton and stored as XML. Loading copies values into the
    /// existing instance instead of replacing it.
    /// </summary>
    [Serializable]
    public class Option
    {
        #region ① Data Member

        #region ※ Singleton Data Member 
        private static Option _instance;
        /// <summary>
        /// These three settings start as false until loaded from the file.
        /// </summary>
        private bool _auto_start;
        private bool _minimize_to_traybar;
        private bool _ticking_sound;
        #endregion

        #region ※ Instance Data Member
        // 투명도
        private double _opacity = 0.7;

        // 완료시 플레이하는 음악
        private Music _alert_music = new Music();

        // 업무 완료시 소리 재생여부
        private bool _play_sound = true;

        // 브레이킹 시간 60 minutes
        private int _long_break_second = 60 * 60;

        // 쇼트 브레이킹 시간 25 minutes
        private int _short_break_second = 25 * 60;

        // 팝업창을 띄우는 핫키
        private ClassLibrary.Hotkey _hotkey_for_showing_icon = new ClassLibrary.Hotkey(Keys.A, SystemConstant.DEFAULT_HOTKEY_MODIFIERS);

        // 팝업창을 숨기는 핫키
        private ClassLibrary.Hotkey _hotkey_for_hiding_icon = new ClassLibrary.Hotkey(Keys.Z, SystemConstant.DEFAULT_HOTKEY_MODIFIERS);

        // 관련없은 응용프로그램을 실행하는 핫키
        // 참고) Keys.A ~ Keys.Z 까지 26개 문자, Keys.Tab는 한개, Keys.F1 ~ Kyes.F8 까지 8개 차지
        private ClassLibrary.Hotkey _hotkey_for_Showing_unrelated_app = new ClassLibrary.Hotkey(Keys.Q, SystemConstant.DEFAULT_HOTKEY_MODIFIERS);

        // 관련없은 응용프로그램을 숨기는 핫키
        private ClassLibrary.Hotkey _hotkey_for_hiding_unrelated_app = new ClassLibrary.Hotkey(Keys.W, SystemConstant.DEFAULT_HOTKEY_MODIFIERS);

        // 트레이바에 아이콘을 위치시키면 풍선 메세지를 표시할 것인지에 대한 여부이다.
        private bool _break_tip = true;

        // 2012/8/1
        // 타이머 폼의 표시 여부를 지정한다.
        private bool _timer_form_visible = true;

        // 2012/8/6
        // 핫키를 활성화할 것인지 지정한다.
        private bool _enable_hotkeys = true;

        // 2012/8/17
        // 미니폼의 위치를 지정한다.
        // 1 - Top Left, 2 - Bottom Rigth, 3 - Center Screen
        public int _mini_form_to_where = 1;

        #endregion

        private Option() { }
        #endregion

        #region ② Get Instance
        public static Option GetInstance()
        {
            if (_instance == null)
            {
                _instance = new Option();
            }

            return _instance;
        }

        #endregion

        #region ③ Instance Method

        #region ※ Property

        // 2012/4/4, 새로운 의도를 갖고 투명도를 추가하였다.
        // 초기값 - 0.7
        public double Opacity
        {
            get { return _opacity; }
            set { _opacity = value; }
        }

        // 2012/9/24
        // 완료시 재생하는 음악
        public Music AlertMusic
        {
            get { return _alert_music; }
            set { _alert_music = value; }
        }

        // 2012/9/26
        // Windows OS의 리부팅 또는 로그인후 자동으로 시작할지 여부
        // 초기값 - false
        public bool AutoStart
        {
            get { return _auto_start; }
            set { _auto_start = value; }
        }

        // 2012/10/24
        // 최소화 버튼을 클릭할경우 Windows OS로 최소화 하는 것이 아니라 
        // 우측 하단의 토스크트 바에 위치시키는 것이다.
        public bool Minimize2Traybar
        {
            get { return _minimize_to_traybar; }
            set { _minimize_to_traybar = value; }
        }


        // 업무 완료시 소리 여부
        public bool PlaySound
        {
            get { return _play_sound; }
            set { _play_sound = value; }
        }

        // 브레이킹 시간
        public int LongBreakInterval
        {
            get { return _long_break_second; }
            set { _long_break_second = value; }
        }
        // 쇼트 브레이킹 시간
        public int ShortBreakInterval
        {
            get { return _short_break_second; }
            set { _short_break_second = value; }
        }

        // xml 시리얼라이즈를 위해서 ClassLibrary.Hotkey.Keys으로부터 키코드 enum으로 변환해 주어야 한다.
        // 팝업창을 띄우는 핫키
        public ClassLibrary.Hotkey HotkeyForShowingIcon
        {
            get { return _hotkey_for_showing_icon; }
            set
            {
                _hotkey_for_showing_icon = value;
            }
        }

        // 팝업창을 숨기는 핫키
        public ClassLibrary.Hotkey HotkeyForHidingIcon
        {
            get { return _hotkey_for_hiding_icon; }
            set
            {
                _hotkey_for_hiding_icon = value;
            }
        }

        // 관련없은 응용프로그램을 실행하는 핫키
        public ClassLibrary.Hotkey HotkeyForShowingUnrelatedApp
        {
            get { return _hotkey_for_Showing_unrelated_app; }
            set
            {
                _hotkey_for_Showing_unrelated_app = value;
            }
        }

        // 관련없은 응용프로그램을 숨기는 핫키
        public ClassLibrary.Hotkey HotkeyForHidingUnrelatedApp
        {
            get { return _hotkey_for_hiding_unrelated_app; }
            set
            {
                _hotkey_for_hiding_unrelated_app = value;
            }
        }

        // 2012/4/17
        // 브레이크 타임을 표시할 것인가?
        public bool BreakTip
        {
            get { return _break_tip; }
            set
            {
                _break_tip = value;
            }
        }

        // 2012/9/25
        // 타이머 초침 소리
        public bool TickingSound
        {
            get { return _ticking_sound; }
            set
            {
                _ticking_sound = value;
            }
        }

        // 2012/8/1
        // 타이머 폼의 표시 여부를 지정한다.
        public bool TimerFormVisible
        {
            get { return _timer_form_visible; }
            set { _timer_form_visible = value; }
        }

        // 2012/8/6
        // 핫키를 활성화할 것인지 지정한다.
        public bool EnableHotkeys
        {
            get { return _enable_hotkeys; }
            set { _enable_hotkeys = value; }
        }

        // 2012/8/17
        // 미니폼의 위치를 지정한다.
        public int MiniFormToWhere
        {
            get { return _mini_form_to_where; }
            set { _mini_form_to_where = value; }
        }

        #endregion

        #region ※ Instance Method

        /// <summary>
        /// Serializes the singleton instance, not necessarily this object. The file is created when
        /// missing and updated otherwise, and the helper's result is returned. The app name is set
        /// again here because Tasks.GetInstance sets it through the same static helper.
        /// </summary>
        public bool Save()
        {
            // 확장자가 .ini 인 파일을 만들어서
            // XML을 쓰는 이유는 관리자 권한을 얻지 않아도 Stayfocused2 폴더에 위치하는 모든 파일에 대해서
            // 생성, 쓰기, 읽기 권한을 얻을 수 있기 때문이다.

            FileUtilities.setAppName("Stayfocused2");
            string file_path = FileUtilities.getSettingFilePath();

            string xmlStr = XMLUtilities.toXMLString(_instance);

            bool flag = false;

            // 파일이 존재하지 않는 경우
            if (!FileUtilities.isFileExist(file_path))
            {
                // 생성
                flag = FileUtilities.create(xmlStr, file_path);
            }
            else
            {
                // 수정
                flag = FileUtilities.update(xmlStr, file_path);
            }

            return flag;
        }

        /// <summary>
        /// Uses whatever app name was last passed to FileUtilities.setAppName.
        /// </summary>
        public bool Delete()
        {
            return FileUtilities.delete(FileUtilities.getSettingFilePath());
        }


        /// <summary>
        /// GetInstance must have been called first, because this writes into the existing instance.
        /// If there is no settings file, every default stays as it is.
        /// </summary>
        public static void Initizale()
        {
            // 설정 파일 경로
            FileUtilities.setAppName("Stayfocused2");
            string file_path = FileUtilities.getSettingFilePath();
            // 파일이 존재하지 않는 경우
            if (!FileUtilities.isFileExist(file_path)) return;

            // The loaded values are copied field by field into the existing instance, so
            // references already held to the singleton stay valid. A setting not copied below is
            // not restored from the file.
            Option op = (Option)XMLUtilities.toObject(FileUtilities.read(file_path), _instance);

            _instance._auto_start = op.AutoStart;

            // 6. 경고메세지 소리
            _instance._alert_music = op.AlertMusic;

            // 7. 투명도
            _instance._opacity = op.Opacity;


            _instance._hotkey_for_hiding_icon = op.HotkeyForHidingIcon;

            _instance._hotkey_for_hiding_unrelated_app = op.HotkeyForHidingUnrelatedApp;

            // These two use the property setters, which only assign, so the effect matches the
            // direct field copies.
            _instance.HotkeyForShowingIcon = op.HotkeyForShowingIcon;

            _instance.HotkeyForShowingUnrelatedApp = op.HotkeyForShowingUnrelatedApp;

            // 7. Display option
            _instance._break_tip = op.BreakTip;

            _instance._ticking_sound = op.TickingSound;

            // 8. 창닫기를 시스템트레이로 할 지에 대한 여부
            _instance._minimize_to_traybar = op.Minimize2Traybar;

            _instance._play_sound = op.PlaySound;

            _instance._long_break_second = op.LongBreakInterval;

            _instance._short_break_second = op.ShortBreakInterval;

            _instance._timer_form_visible = op.TimerFormVisible;

            _instance._enable_hotkeys = op.EnableHotkeys;

            _instance._mini_form_to_where = op.MiniFormToWhere;
        }
        #endregion

        #endregion
    }
}
