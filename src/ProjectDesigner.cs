#pragma warning disable 1591

namespace jaldezo {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
    public class ProjectDesigner {
        static ProjectDesigner() {
            Android.Runtime.ResourceIdManager.UpdateIdValues();
        }
        public ProjectDesigner() {
        }
        public static void UnregisterIcon() {
        }
        
        public class ServerInfo {
            
            public const int reasonLength = 2130771968;
            
            static ServerInfo() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private ServerInfo() {
            }
        }
        
        public class DomainInvoker {
            
            public const int reasonLength = 2130837504;
            
            public const int nodeInstance = 2130837505;
            
            public const int addressToken = 2130837506;
            
            public const int timerMap = 2130837507;
            
            public const int pathSet = 2130837508;
            
            public const int propStoreCache = 2130837509;
            
            static DomainInvoker() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private DomainInvoker() {
            }
        }
        
        public class ServerDesigner {
            
            public const int reasonLength = 2130903040;
            
            public const int nodeInstance = 2130903041;
            
            public const int addressToken = 2130903042;
            
            public const int timerMap = 2130903043;
            
            public const int pathSet = 2130903044;
            
            public const int propStoreCache = 2130903045;
            
            public const int managerCollection = 2130903046;
            
            public const int syncObjectLength = 2130903047;
            
            public const int rootPropStore = 2130903048;
            
            public const int idPosition = 2130903049;
            
            public const int managerCount = 2130903050;
            
            public const int namesSet = 2130903051;
            
            public const int linePosition = 2130903052;
            
            public const int logAvailable = 2130903053;
            
            public const int lastMessage = 2130903054;
            
            public const int containerID = 2130903055;
            
            public const int previousNode = 2130903056;
            
            public const int namesID = 2130903057;
            
            public const int childUri = 2130903058;
            
            public const int logInitialized = 2130903059;
            
            public const int colorEnabled = 2130903060;
            
            public const int lockPosition = 2130903061;
            
            public const int rootVersion = 2130903062;
            
            public const int nextTimer = 2130903064;
            
            public const int handlerCollection = 2130903065;
            
            public const int namesAvailable = 2130903066;
            
            public const int windowCache = 2130903067;
            
            public const int urlAvailable = 2130903068;
            
            public const int previousNames = 2130903069;
            
            public const int lockInstance = 2130903063;
            
            public const int addressMap = 2130903070;
            
            public const int logDisposed = 2130903071;
            
            public const int userDataInstance = 2130903072;
            
            public const int variableCount = 2130903073;
            
            public const int rootLog = 2130903074;
            
            public const int nextWindow = 2130903075;
            
            public const int lastCategory = 2130903076;
            
            public const int handlerCache = 2130903077;
            
            public const int logPosition = 2130903078;
            
            public const int optionsInitialized = 2130903079;
            
            public const int currentId = 2130903080;
            
            public const int nameToken = 2130903081;
            
            public const int lastHandler = 2130903082;
            
            public const int nodeLength = 2130903083;
            
            static ServerDesigner() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private ServerDesigner() {
            }
        }
        
        public class LineTree {
            
            public const int reasonLength = 2130968576;
            
            public const int nodeInstance = 2130968577;
            
            public const int addressToken = 2130968578;
            
            public const int timerMap = 2130968579;
            
            public const int pathSet = 2130968580;
            
            public const int propStoreCache = 2130968581;
            
            public const int managerCollection = 2130968582;
            
            public const int syncObjectLength = 2130968583;
            
            public const int rootPropStore = 2130968584;
            
            public const int idPosition = 2130968585;
            
            public const int managerCount = 2130968586;
            
            public const int namesSet = 2130968587;
            
            public const int linePosition = 2130968588;
            
            public const int logAvailable = 2130968589;
            
            public const int lastMessage = 2130968590;
            
            public const int containerID = 2130968591;
            
            public const int previousNode = 2130968592;
            
            public const int namesID = 2130968593;
            
            public const int childUri = 2130968594;
            
            public const int logInitialized = 2130968595;
            
            public const int colorEnabled = 2130968596;
            
            public const int lockPosition = 2130968597;
            
            public const int rootVersion = 2130968598;
            
            public const int nextTimer = 2130968599;
            
            static LineTree() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private LineTree() {
            }
        }
        
        public class ContextFactory {
            
            public const int reasonLength = 2131034112;
            
            public const int nodeInstance = 2131034113;
            
            public const int addressToken = 2131034114;
            
            public const int timerMap = 2131034115;
            
            public const int pathSet = 2131034116;
            
            public const int propStoreCache = 2131034117;
            
            public const int managerCollection = 2131034118;
            
            public const int syncObjectLength = 2131034119;
            
            public const int rootPropStore = 2131034120;
            
            public const int idPosition = 2131034121;
            
            public const int managerCount = 2131034122;
            
            public const int namesSet = 2131034123;
            
            public const int linePosition = 2131034124;
            
            public const int logAvailable = 2131034125;
            
            public const int lastMessage = 2131034126;
            
            public const int containerID = 2131034127;
            
            public const int previousNode = 2131034128;
            
            public const int namesID = 2131034129;
            
            public const int childUri = 2131034130;
            
            public const int logInitialized = 2131034131;
            
            public const int colorEnabled = 2131034132;
            
            public const int lockPosition = 2131034133;
            
            public const int rootVersion = 2131034134;
            
            public const int nextTimer = 2131034135;
            
            public const int handlerCollection = 2131034136;
            
            public const int namesAvailable = 2131034137;
            
            public const int windowCache = 2131034138;
            
            public const int urlAvailable = 2131034139;
            
            public const int previousNames = 2131034140;
            
            public const int lockInstance = 2131034141;
            
            public const int addressMap = 2131034142;
            
            public const int logDisposed = 2131034143;
            
            public const int userDataInstance = 2131034144;
            
            public const int variableCount = 2131034145;
            
            public const int rootLog = 2131034146;
            
            public const int nextWindow = 2131034147;
            
            public const int lastCategory = 2131034148;
            
            public const int handlerCache = 2131034149;
            
            public const int logPosition = 2131034150;
            
            public const int optionsInitialized = 2131034151;
            
            public const int currentId = 2131034152;
            
            public const int nameToken = 2131034153;
            
            public const int lastHandler = 2131034154;
            
            public const int nodeLength = 2131034157;
            
            public const int idEnabled = 2131034155;
            
            public const int currentColor = 2131034156;
            
            public const int cancelCache = 2131034158;
            
            public const int optionsMap = 2131034159;
            
            public const int colorInitialized = 2131034160;
            
            public const int previousLine = 2131034161;
            
            public const int activeWrapper = 2131034162;
            
            public const int optionsCount = 2131034163;
            
            public const int uriMap = 2131034164;
            
            public const int nameHeader = 2131034165;
            
            public const int propStoreLength = 2131034166;
            
            public const int versionInitialized = 2131034167;
            
            public const int fontInstance = 2131034168;
            
            public const int firstLock = 2131034169;
            
            public const int colorCount = 2131034170;
            
            public const int activeCancel = 2131034171;
            
            public const int lineSet = 2131034172;
            
            public const int containerMap = 2131034173;
            
            public const int managerAvailable = 2131034174;
            
            public const int activeWindow = 2131034175;
            
            public const int categoryInstance = 2131034176;
            
            public const int sessionCache = 2131034177;
            
            public const int variableEnabled = 2131034178;
            
            public const int filterEnabled = 2131034179;
            
            public const int rootOutput = 2131034180;
            
            public const int previousOptions = 2131034181;
            
            public const int parentPath = 2131034182;
            
            public const int previousContainer = 2131034183;
            
            public const int managerSet = 2131034184;
            
            public const int reasonID = 2131034185;
            
            public const int cancelToken = 2131034186;
            
            public const int nodeInitialized = 2131034187;
            
            public const int colorInstance = 2131034188;
            
            public const int windowDisposed = 2131034189;
            
            public const int activeContainer = 2131034190;
            
            public const int generatorHandle = 2131034191;
            
            public const int firstMessage = 2131034192;
            
            public const int currentVariable = 2131034193;
            
            public const int childName = 2131034194;
            
            public const int wrapperEnabled = 2131034195;
            
            public const int activeUrl = 2131034196;
            
            public const int idDisposed = 2131034197;
            
            public const int currentWrapper = 2131034198;
            
            public const int propStorePosition = 2131034199;
            
            public const int propStoreToken = 2131034200;
            
            public const int childId = 2131034201;
            
            public const int keywordsID = 2131034202;
            
            public const int userDataMap = 2131034203;
            
            public const int firstCancel = 2131034204;
            
            public const int lineHeader = 2131034205;
            
            public const int idAvailable = 2131034206;
            
            public const int generatorToken = 2131034207;
            
            public const int cancelDisposed = 2131034208;
            
            public const int log = 2131034209;
            
            public const int childCategory = 2131034210;
            
            public const int reasonDisposed = 2131034211;
            
            public const int logLength = 2131034212;
            
            public const int pathCache = 2131034213;
            
            public const int nameLength = 2131034214;
            
            public const int nextPropStore = 2131034215;
            
            public const int windowLength = 2131034216;
            
            public const int addressDisposed = 2131034217;
            
            public const int firstUri = 2131034218;
            
            public const int colorCache = 2131034219;
            
            public const int generator = 2131034220;
            
            public const int lineToken = 2131034221;
            
            public const int windowInitialized = 2131034222;
            
            public const int lockHandle = 2131034223;
            
            public const int outputEnabled = 2131034224;
            
            static ContextFactory() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private ContextFactory() {
            }
        }
        
        public class SolutionProvider {
            
            public const int reasonLength = 2131099656;
            
            public const int nodeInstance = 2131099657;
            
            public const int addressToken = 2131099658;
            
            public const int timerMap = 2131099659;
            
            public const int pathSet = 2131099660;
            
            public const int propStoreCache = 2131099661;
            
            public const int managerCollection = 2131099662;
            
            public const int syncObjectLength = 2131099663;
            
            public const int rootPropStore = 2131099648;
            
            public const int idPosition = 2131099649;
            
            public const int managerCount = 2131099650;
            
            public const int namesSet = 2131099651;
            
            public const int linePosition = 2131099652;
            
            public const int logAvailable = 2131099653;
            
            public const int lastMessage = 2131099654;
            
            public const int containerID = 2131099655;
            
            public const int previousNode = 2131099666;
            
            public const int namesID = 2131099664;
            
            public const int childUri = 2131099665;
            
            public const int logInitialized = 2131099667;
            
            public const int colorEnabled = 2131099668;
            
            public const int lockPosition = 2131099669;
            
            public const int rootVersion = 2131099670;
            
            public const int nextTimer = 2131099671;
            
            public const int handlerCollection = 2131099672;
            
            public const int namesAvailable = 2131099673;
            
            public const int windowCache = 2131099674;
            
            public const int urlAvailable = 2131099675;
            
            public const int previousNames = 2131099676;
            
            public const int lockInstance = 2131099677;
            
            public const int addressMap = 2131099678;
            
            public const int logDisposed = 2131099679;
            
            public const int userDataInstance = 2131099680;
            
            public const int variableCount = 2131099681;
            
            public const int rootLog = 2131099682;
            
            public const int nextWindow = 2131099683;
            
            public const int lastCategory = 2131099684;
            
            public const int handlerCache = 2131099685;
            
            public const int logPosition = 2131099695;
            
            public const int optionsInitialized = 2131099696;
            
            public const int currentId = 2131099697;
            
            public const int nameToken = 2131099698;
            
            public const int lastHandler = 2131099699;
            
            public const int nodeLength = 2131099700;
            
            public const int idEnabled = 2131099686;
            
            public const int currentColor = 2131099687;
            
            public const int cancelCache = 2131099688;
            
            public const int optionsMap = 2131099689;
            
            public const int colorInitialized = 2131099690;
            
            public const int previousLine = 2131099691;
            
            public const int activeWrapper = 2131099692;
            
            public const int optionsCount = 2131099693;
            
            public const int uriMap = 2131099694;
            
            public const int nameHeader = 2131099701;
            
            public const int propStoreLength = 2131099702;
            
            public const int versionInitialized = 2131099703;
            
            public const int fontInstance = 2131099713;
            
            public const int firstLock = 2131099714;
            
            public const int colorCount = 2131099715;
            
            public const int activeCancel = 2131099716;
            
            public const int lineSet = 2131099717;
            
            public const int containerMap = 2131099718;
            
            public const int managerAvailable = 2131099719;
            
            public const int activeWindow = 2131099720;
            
            public const int categoryInstance = 2131099704;
            
            public const int sessionCache = 2131099705;
            
            public const int variableEnabled = 2131099706;
            
            public const int filterEnabled = 2131099707;
            
            public const int rootOutput = 2131099708;
            
            public const int previousOptions = 2131099709;
            
            public const int parentPath = 2131099710;
            
            public const int previousContainer = 2131099711;
            
            public const int managerSet = 2131099712;
            
            public const int reasonID = 2131099721;
            
            public const int cancelToken = 2131099722;
            
            public const int nodeInitialized = 2131099723;
            
            public const int colorInstance = 2131099724;
            
            public const int windowDisposed = 2131099725;
            
            public const int activeContainer = 2131099726;
            
            public const int generatorHandle = 2131099727;
            
            public const int firstMessage = 2131099728;
            
            public const int currentVariable = 2131099729;
            
            public const int childName = 2131099730;
            
            public const int wrapperEnabled = 2131099731;
            
            public const int activeUrl = 2131099732;
            
            public const int idDisposed = 2131099733;
            
            public const int currentWrapper = 2131099734;
            
            public const int propStorePosition = 2131099735;
            
            public const int propStoreToken = 2131099736;
            
            public const int childId = 2131099737;
            
            public const int keywordsID = 2131099738;
            
            public const int userDataMap = 2131099739;
            
            public const int firstCancel = 2131099740;
            
            public const int lineHeader = 2131099741;
            
            public const int idAvailable = 2131099742;
            
            public const int generatorToken = 2131099743;
            
            public const int cancelDisposed = 2131099744;
            
            public const int log = 2131099745;
            
            public const int childCategory = 2131099746;
            
            public const int reasonDisposed = 2131099747;
            
            public const int logLength = 2131099748;
            
            public const int pathCache = 2131099750;
            
            public const int nameLength = 2131099751;
            
            public const int nextPropStore = 2131099752;
            
            public const int windowLength = 2131099753;
            
            public const int addressDisposed = 2131099749;
            
            public const int firstUri = 2131099754;
            
            public const int colorCache = 2131099755;
            
            public const int generator = 2131099756;
            
            public const int lineToken = 2131099757;
            
            public const int windowInitialized = 2131099758;
            
            public const int lockHandle = 2131099759;
            
            public const int outputEnabled = 2131099760;
            
            public const int fontDisposed = 2131099761;
            
            public const int nextData = 2131099762;
            
            public const int containerSet = 2131099763;
            
            public const int syncObjectCache = 2131099764;
            
            public const int handlerInitialized = 2131099765;
            
            public const int childOptions = 2131099766;
            
            public const int propStoreCount = 2131099767;
            
            public const int optionsCache = 2131099768;
            
            public const int wrapperLength = 2131099769;
            
            public const int handlerEnabled = 2131099770;
            
            public const int firstManager = 2131099771;
            
            public const int lastKeywords = 2131099772;
            
            public const int urlInitialized = 2131099773;
            
            public const int urlHeader = 2131099774;
            
            public const int captionAvailable = 2131099775;
            
            public const int filterInitialized = 2131099776;
            
            public const int dataCollection = 2131099777;
            
            public const int urlInstance = 2131099778;
            
            public const int previousWindow = 2131099779;
            
            public const int childFont = 2131099780;
            
            public const int userDataInitialized = 2131099781;
            
            public const int logHeader = 2131099782;
            
            public const int addressInitialized = 2131099783;
            
            public const int lastCaption = 2131099784;
            
            public const int logCount = 2131099785;
            
            public const int previousCaption = 2131099786;
            
            public const int queryLength = 2131099787;
            
            public const int lockEnabled = 2131099788;
            
            public const int previousUrl = 2131099789;
            
            public const int currentWindow = 2131099790;
            
            public const int logCache = 2131099791;
            
            public const int addressEnabled = 2131099792;
            
            public const int syncObjectCount = 2131099793;
            
            public const int optionsHeader = 2131099794;
            
            public const int childLine = 2131099795;
            
            public const int colorSet = 2131099796;
            
            public const int childWrapper = 2131099797;
            
            public const int optionsSet = 2131099798;
            
            public const int filterHandle = 2131099799;
            
            public const int timerToken = 2131099800;
            
            public const int queryMap = 2131099801;
            
            public const int wrapperToken = 2131099802;
            
            public const int activeGenerator = 2131099803;
            
            public const int idLength = 2131099804;
            
            public const int uriEnabled = 2131099805;
            
            public const int previousId = 2131099806;
            
            public const int generatorHeader = 2131099807;
            
            public const int managerToken = 2131099808;
            
            public const int containerHandle = 2131099809;
            
            public const int lastVersion = 2131099810;
            
            public const int firstGenerator = 2131099811;
            
            public const int namePosition = 2131099812;
            
            public const int parentCategory = 2131099813;
            
            public const int sessionEnabled = 2131099814;
            
            public const int childValues = 2131099815;
            
            public const int versionCollection = 2131099816;
            
            public const int rootPath = 2131099817;
            
            public const int categoryHeader = 2131099818;
            
            public const int propStoreCollection = 2131099819;
            
            public const int rootOptions = 2131099820;
            
            public const int wrapperSet = 2131099821;
            
            public const int sessionDisposed = 2131099822;
            
            public const int activeUri = 2131099823;
            
            public const int generatorID = 2131099824;
            
            public const int wrapperHeader = 2131099825;
            
            public const int lineInstance = 2131099826;
            
            public const int captionList = 2131099827;
            
            public const int timerCount = 2131099828;
            
            public const int firstVersion = 2131099829;
            
            public const int containerCache = 2131099830;
            
            public const int firstHandler = 2131099831;
            
            public const int optionsInstance = 2131099832;
            
            public const int lastPath = 2131099833;
            
            public const int nextQuery = 2131099834;
            
            public const int rootHandler = 2131099835;
            
            public const int parentHandler = 2131099836;
            
            public const int idCount = 2131099837;
            
            public const int uri = 2131099838;
            
            public const int nameEnabled = 2131099839;
            
            public const int idSet = 2131099840;
            
            public const int idInstance = 2131099841;
            
            public const int outputHeader = 2131099842;
            
            public const int activeManager = 2131099843;
            
            public const int timerAvailable = 2131099844;
            
            public const int queryList = 2131099845;
            
            public const int previousUri = 2131099846;
            
            public const int activeSyncObject = 2131099847;
            
            public const int rootReason = 2131099848;
            
            public const int dataLength = 2131099849;
            
            public const int dataAvailable = 2131099850;
            
            public const int nextNames = 2131099851;
            
            public const int containerDisposed = 2131099852;
            
            public const int keywordsPosition = 2131099853;
            
            public const int versionEnabled = 2131099854;
            
            public const int valuesCache = 2131099855;
            
            public const int activeSession = 2131099856;
            
            public const int captionInstance = 2131099857;
            
            public const int keywordsList = 2131099858;
            
            public const int versionCount = 2131099859;
            
            public const int addressAvailable = 2131099860;
            
            public const int handlerHeader = 2131099861;
            
            public const int wrapper = 2131099862;
            
            public const int lockLength = 2131099863;
            
            public const int childUserData = 2131099864;
            
            public const int lockHeader = 2131099865;
            
            public const int versionSet = 2131099866;
            
            public const int nodeCount = 2131099867;
            
            public const int fontList = 2131099868;
            
            public const int fontPosition = 2131099869;
            
            public const int logCollection = 2131099870;
            
            public const int sessionInitialized = 2131099871;
            
            public const int valuesHandle = 2131099872;
            
            public const int lastUri = 2131099873;
            
            public const int logMap = 2131099874;
            
            public const int handlerDisposed = 2131099875;
            
            public const int urlMap = 2131099876;
            
            public const int optionsLength = 2131099877;
            
            public const int handlerSet = 2131099878;
            
            public const int rootGenerator = 2131099879;
            
            public const int rootSession = 2131099880;
            
            public const int keywordsInstance = 2131099881;
            
            public const int firstFilter = 2131099882;
            
            public const int keywordsEnabled = 2131099883;
            
            public const int nextCaption = 2131099884;
            
            public const int categoryCollection = 2131099885;
            
            public const int outputSet = 2131099886;
            
            public const int generatorCount = 2131099887;
            
            public const int logEnabled = 2131099888;
            
            public const int lastName = 2131099889;
            
            public const int currentCategory = 2131099890;
            
            public const int lastColor = 2131099891;
            
            public const int addressHeader = 2131099892;
            
            public const int childGenerator = 2131099893;
            
            public const int rootManager = 2131099894;
            
            public const int lastGenerator = 2131099895;
            
            public const int firstReason = 2131099896;
            
            public const int propStoreAvailable = 2131099897;
            
            public const int fontInitialized = 2131099898;
            
            public const int sessionID = 2131099899;
            
            public const int previousPath = 2131099900;
            
            public const int previousFilter = 2131099901;
            
            public const int timerPosition = 2131099902;
            
            public const int valuesCount = 2131099903;
            
            public const int nextCancel = 2131099904;
            
            public const int namesHandle = 2131099905;
            
            public const int versionDisposed = 2131099906;
            
            public const int firstNames = 2131099907;
            
            public const int urlSet = 2131099908;
            
            public const int options = 2131099909;
            
            public const int previousSyncObject = 2131099910;
            
            public const int lastManager = 2131099911;
            
            public const int messageInstance = 2131099912;
            
            public const int parentQuery = 2131099913;
            
            public const int valuesHeader = 2131099914;
            
            public const int timerEnabled = 2131099915;
            
            public const int outputInitialized = 2131099916;
            
            public const int propStoreInitialized = 2131099917;
            
            public const int handlerToken = 2131099918;
            
            public const int cancelMap = 2131099919;
            
            public const int lastPropStore = 2131099920;
            
            public const int lastLog = 2131099921;
            
            public const int activeCaption = 2131099922;
            
            public const int querySet = 2131099923;
            
            public const int colorMap = 2131099924;
            
            public const int childTimer = 2131099925;
            
            public const int variableMap = 2131099926;
            
            public const int lockCount = 2131099927;
            
            public const int userDataCollection = 2131099928;
            
            public const int nextLine = 2131099929;
            
            public const int pathDisposed = 2131099930;
            
            public const int queryCount = 2131099931;
            
            public const int nextContainer = 2131099932;
            
            public const int cancelID = 2131099933;
            
            public const int variable = 2131099934;
            
            public const int managerHandle = 2131099935;
            
            public const int fontCache = 2131099936;
            
            public const int idList = 2131099937;
            
            public const int versionInstance = 2131099938;
            
            public const int lastOutput = 2131099939;
            
            public const int nodeDisposed = 2131099940;
            
            public const int lockCache = 2131099941;
            
            public const int uriHandle = 2131099942;
            
            public const int containerToken = 2131099943;
            
            public const int pathToken = 2131099944;
            
            public const int handlerAvailable = 2131099945;
            
            public const int nodeToken = 2131099946;
            
            public const int firstAddress = 2131099947;
            
            public const int childLog = 2131099948;
            
            public const int valuesToken = 2131099949;
            
            public const int nodeAvailable = 2131099950;
            
            public const int firstSyncObject = 2131099951;
            
            public const int currentMessage = 2131099952;
            
            public const int colorList = 2131099953;
            
            public const int previousPropStore = 2131099954;
            
            public const int syncObjectSet = 2131099955;
            
            public const int lineAvailable = 2131099956;
            
            public const int parentCaption = 2131099957;
            
            public const int previousLog = 2131099958;
            
            public const int messageLength = 2131099959;
            
            public const int node = 2131099960;
            
            public const int parentWrapper = 2131099961;
            
            public const int previousQuery = 2131099962;
            
            public const int url = 2131099963;
            
            public const int firstCaption = 2131099964;
            
            public const int generatorInitialized = 2131099965;
            
            public const int keywordsMap = 2131099966;
            
            public const int namesLength = 2131099967;
            
            public const int dataEnabled = 2131099968;
            
            public const int childUrl = 2131099969;
            
            public const int handlerList = 2131099970;
            
            public const int line = 2131099971;
            
            public const int valuesCollection = 2131099972;
            
            public const int rootMessage = 2131099973;
            
            public const int cancelLength = 2131099974;
            
            public const int lockInitialized = 2131099975;
            
            public const int variableCache = 2131099976;
            
            public const int generatorPosition = 2131099977;
            
            public const int activeLog = 2131099978;
            
            public const int logHandle = 2131099979;
            
            public const int cancelInstance = 2131099980;
            
            public const int versionToken = 2131099981;
            
            public const int filterMap = 2131099982;
            
            public const int syncObjectHeader = 2131099983;
            
            public const int categoryAvailable = 2131099984;
            
            public const int reasonHandle = 2131099985;
            
            public const int colorHandle = 2131099986;
            
            public const int urlID = 2131099987;
            
            public const int parentCancel = 2131099988;
            
            public const int firstKeywords = 2131099989;
            
            public const int nextFont = 2131099990;
            
            public const int childData = 2131099991;
            
            public const int nodeMap = 2131099992;
            
            public const int containerCount = 2131099993;
            
            public const int previousOutput = 2131099994;
            
            public const int idToken = 2131099995;
            
            public const int lastValues = 2131099996;
            
            public const int urlPosition = 2131099997;
            
            public const int activeValues = 2131099998;
            
            public const int versionAvailable = 2131099999;
            
            public const int outputID = 2131100000;
            
            public const int userDataList = 2131100001;
            
            public const int rootCategory = 2131100002;
            
            public const int messageID = 2131100003;
            
            public const int containerCollection = 2131100004;
            
            public const int generatorInstance = 2131100005;
            
            public const int windowList = 2131100006;
            
            public const int versionHandle = 2131100007;
            
            public const int queryCollection = 2131100008;
            
            public const int colorID = 2131100009;
            
            public const int managerInstance = 2131100010;
            
            public const int window = 2131100011;
            
            public const int childNode = 2131100012;
            
            public const int syncObjectMap = 2131100013;
            
            public const int parentUrl = 2131100014;
            
            public const int rootKeywords = 2131100015;
            
            public const int firstLine = 2131100016;
            
            public const int queryHeader = 2131100017;
            
            public const int addressInstance = 2131100018;
            
            public const int childPropStore = 2131100019;
            
            public const int uriAvailable = 2131100020;
            
            public const int nodeEnabled = 2131100021;
            
            public const int cancelCollection = 2131100022;
            
            public const int captionMap = 2131100023;
            
            public const int childOutput = 2131100024;
            
            public const int cancel = 2131100025;
            
            public const int activeName = 2131100026;
            
            public const int parentUri = 2131100027;
            
            public const int fontAvailable = 2131100028;
            
            public const int childContainer = 2131100029;
            
            public const int urlHandle = 2131100030;
            
            public const int currentOptions = 2131100031;
            
            public const int lastFilter = 2131100032;
            
            public const int variableSet = 2131100033;
            
            public const int childReason = 2131100034;
            
            public const int urlCache = 2131100035;
            
            public const int categoryLength = 2131100036;
            
            public const int categoryToken = 2131100037;
            
            public const int handlerID = 2131100038;
            
            public const int activeId = 2131100039;
            
            public const int lastAddress = 2131100040;
            
            public const int dataInitialized = 2131100041;
            
            public const int nodeID = 2131100042;
            
            public const int pathList = 2131100043;
            
            public const int versionList = 2131100044;
            
            public const int uriCollection = 2131100045;
            
            public const int parentLock = 2131100046;
            
            public const int windowCollection = 2131100047;
            
            public const int timerList = 2131100048;
            
            public const int reasonCollection = 2131100049;
            
            public const int categoryID = 2131100050;
            
            public const int rootData = 2131100051;
            
            public const int lastReason = 2131100052;
            
            public const int messageSet = 2131100053;
            
            public const int previousVariable = 2131100054;
            
            public const int namesInitialized = 2131100055;
            
            public const int captionInitialized = 2131100056;
            
            public const int lineID = 2131100057;
            
            public const int urlCollection = 2131100058;
            
            public const int activeFilter = 2131100059;
            
            public const int variableList = 2131100060;
            
            public const int filterCache = 2131100061;
            
            public const int previousValues = 2131100062;
            
            public const int colorDisposed = 2131100063;
            
            public const int parentData = 2131100064;
            
            public const int fontLength = 2131100065;
            
            public const int nextCategory = 2131100066;
            
            public const int windowCount = 2131100073;
            
            public const int rootContainer = 2131100067;
            
            public const int lockMap = 2131100068;
            
            public const int firstTimer = 2131100069;
            
            public const int colorAvailable = 2131100070;
            
            public const int pathHandle = 2131100071;
            
            public const int nodeHeader = 2131100072;
            
            public const int managerEnabled = 2131100074;
            
            public const int captionLength = 2131100075;
            
            public const int pathInitialized = 2131100076;
            
            public const int uriSet = 2131100077;
            
            public const int childColor = 2131100078;
            
            public const int optionsCollection = 2131100079;
            
            public const int keywordsLength = 2131100080;
            
            public const int queryAvailable = 2131100081;
            
            public const int nextReason = 2131100082;
            
            public const int categoryEnabled = 2131100083;
            
            public const int nextOptions = 2131100084;
            
            public const int syncObjectEnabled = 2131100085;
            
            public const int dataID = 2131100086;
            
            public const int windowPosition = 2131100087;
            
            public const int handlerInstance = 2131100088;
            
            public const int parentSession = 2131100089;
            
            public const int userDataHandle = 2131100090;
            
            public const int wrapperAvailable = 2131100091;
            
            public const int handlerCount = 2131100092;
            
            public const int nextVariable = 2131100093;
            
            public const int timerInitialized = 2131100094;
            
            public const int activeFont = 2131100095;
            
            public const int dataHeader = 2131100096;
            
            public const int nameInstance = 2131100097;
            
            public const int sessionHandle = 2131100098;
            
            public const int uriInstance = 2131100099;
            
            public const int addressCount = 2131100100;
            
            public const int outputCount = 2131100101;
            
            public const int versionCache = 2131100102;
            
            public const int activeNode = 2131100103;
            
            public const int idHandle = 2131100104;
            
            public const int reasonSet = 2131100105;
            
            public const int wrapperInitialized = 2131100106;
            
            public const int keywordsCollection = 2131100107;
            
            public const int filterCollection = 2131100108;
            
            public const int lastId = 2131100109;
            
            public const int captionPosition = 2131100110;
            
            public const int cancelList = 2131100111;
            
            public const int fontCount = 2131100112;
            
            public const int containerList = 2131100113;
            
            public const int windowMap = 2131100114;
            
            public const int userDataDisposed = 2131100115;
            
            public const int messageDisposed = 2131100116;
            
            public const int lastSyncObject = 2131100117;
            
            public const int queryID = 2131100118;
            
            public const int propStore = 2131100119;
            
            public const int sessionInstance = 2131100120;
            
            public const int firstUrl = 2131100121;
            
            public const int outputList = 2131100122;
            
            public const int addressLength = 2131100123;
            
            static SolutionProvider() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private SolutionProvider() {
            }
        }
        
        public class TemplateList {
            
            public const int reasonLength = 2131165187;
            
            public const int nodeInstance = 2131165188;
            
            public const int addressToken = 2131165189;
            
            public const int timerMap = 2131165190;
            
            public const int pathSet = 2131165191;
            
            public const int propStoreCache = 2131165192;
            
            public const int managerCollection = 2131165193;
            
            public const int syncObjectLength = 2131165194;
            
            public const int rootPropStore = 2131165195;
            
            public const int idPosition = 2131165196;
            
            public const int managerCount = 2131165197;
            
            public const int namesSet = 2131165198;
            
            public const int linePosition = 2131165199;
            
            public const int logAvailable = 2131165200;
            
            public const int lastMessage = 2131165201;
            
            public const int containerID = 2131165202;
            
            public const int previousNode = 2131165203;
            
            public const int namesID = 2131165204;
            
            public const int childUri = 2131165205;
            
            public const int logInitialized = 2131165206;
            
            public const int colorEnabled = 2131165207;
            
            public const int lockPosition = 2131165208;
            
            public const int rootVersion = 2131165209;
            
            public const int nextTimer = 2131165210;
            
            public const int handlerCollection = 2131165211;
            
            public const int namesAvailable = 2131165212;
            
            public const int windowCache = 2131165213;
            
            public const int urlAvailable = 2131165214;
            
            public const int previousNames = 2131165215;
            
            public const int lockInstance = 2131165216;
            
            public const int addressMap = 2131165217;
            
            public const int logDisposed = 2131165218;
            
            public const int userDataInstance = 2131165219;
            
            public const int variableCount = 2131165220;
            
            public const int rootLog = 2131165221;
            
            public const int nextWindow = 2131165222;
            
            public const int lastCategory = 2131165236;
            
            public const int handlerCache = 2131165223;
            
            public const int logPosition = 2131165224;
            
            public const int optionsInitialized = 2131165225;
            
            public const int currentId = 2131165226;
            
            public const int nameToken = 2131165227;
            
            public const int lastHandler = 2131165228;
            
            public const int nodeLength = 2131165229;
            
            public const int idEnabled = 2131165230;
            
            public const int currentColor = 2131165231;
            
            public const int cancelCache = 2131165232;
            
            public const int optionsMap = 2131165233;
            
            public const int colorInitialized = 2131165234;
            
            public const int previousLine = 2131165235;
            
            public const int activeWrapper = 2131165237;
            
            public const int optionsCount = 2131165238;
            
            public const int uriMap = 2131165239;
            
            public const int nameHeader = 2131165240;
            
            public const int propStoreLength = 2131165241;
            
            public const int versionInitialized = 2131165242;
            
            public const int fontInstance = 2131165243;
            
            public const int firstLock = 2131165244;
            
            public const int colorCount = 2131165245;
            
            public const int activeCancel = 2131165246;
            
            public const int lineSet = 2131165247;
            
            public const int containerMap = 2131165248;
            
            public const int managerAvailable = 2131165249;
            
            public const int activeWindow = 2131165250;
            
            public const int categoryInstance = 2131165251;
            
            public const int sessionCache = 2131165252;
            
            public const int variableEnabled = 2131165253;
            
            public const int filterEnabled = 2131165254;
            
            public const int rootOutput = 2131165255;
            
            public const int previousOptions = 2131165256;
            
            public const int parentPath = 2131165257;
            
            public const int previousContainer = 2131165258;
            
            public const int managerSet = 2131165259;
            
            public const int reasonID = 2131165260;
            
            public const int cancelToken = 2131165261;
            
            public const int nodeInitialized = 2131165262;
            
            public const int colorInstance = 2131165263;
            
            public const int windowDisposed = 2131165264;
            
            public const int activeContainer = 2131165265;
            
            public const int generatorHandle = 2131165266;
            
            public const int firstMessage = 2131165267;
            
            public const int currentVariable = 2131165268;
            
            public const int childName = 2131165269;
            
            public const int wrapperEnabled = 2131165270;
            
            public const int activeUrl = 2131165271;
            
            public const int idDisposed = 2131165272;
            
            public const int currentWrapper = 2131165273;
            
            public const int propStorePosition = 2131165274;
            
            public const int propStoreToken = 2131165275;
            
            public const int childId = 2131165276;
            
            public const int keywordsID = 2131165277;
            
            public const int userDataMap = 2131165278;
            
            public const int firstCancel = 2131165279;
            
            public const int lineHeader = 2131165280;
            
            public const int idAvailable = 2131165281;
            
            public const int generatorToken = 2131165282;
            
            public const int cancelDisposed = 2131165283;
            
            public const int log = 2131165284;
            
            public const int childCategory = 2131165285;
            
            public const int reasonDisposed = 2131165286;
            
            public const int logLength = 2131165287;
            
            public const int pathCache = 2131165288;
            
            public const int nameLength = 2131165289;
            
            public const int nextPropStore = 2131165290;
            
            public const int windowLength = 2131165291;
            
            public const int addressDisposed = 2131165292;
            
            public const int firstUri = 2131165293;
            
            public const int colorCache = 2131165294;
            
            public const int generator = 2131165295;
            
            public const int lineToken = 2131165296;
            
            public const int windowInitialized = 2131165297;
            
            public const int lockHandle = 2131165298;
            
            public const int outputEnabled = 2131165299;
            
            public const int fontDisposed = 2131165300;
            
            public const int nextData = 2131165301;
            
            public const int containerSet = 2131165302;
            
            public const int syncObjectCache = 2131165303;
            
            public const int handlerInitialized = 2131165304;
            
            public const int childOptions = 2131165305;
            
            public const int propStoreCount = 2131165306;
            
            public const int optionsCache = 2131165307;
            
            public const int wrapperLength = 2131165308;
            
            public const int handlerEnabled = 2131165309;
            
            public const int firstManager = 2131165310;
            
            public const int lastKeywords = 2131165311;
            
            public const int urlInitialized = 2131165312;
            
            public const int urlHeader = 2131165313;
            
            public const int captionAvailable = 2131165314;
            
            public const int filterInitialized = 2131165315;
            
            public const int dataCollection = 2131165316;
            
            public const int urlInstance = 2131165317;
            
            public const int previousWindow = 2131165318;
            
            public const int childFont = 2131165319;
            
            public const int userDataInitialized = 2131165320;
            
            public const int logHeader = 2131165321;
            
            public const int addressInitialized = 2131165322;
            
            public const int lastCaption = 2131165323;
            
            public const int logCount = 2131165324;
            
            public const int previousCaption = 2131165325;
            
            public const int queryLength = 2131165326;
            
            public const int lockEnabled = 2131165327;
            
            public const int previousUrl = 2131165328;
            
            public const int currentWindow = 2131165329;
            
            public const int logCache = 2131165330;
            
            public const int addressEnabled = 2131165331;
            
            public const int syncObjectCount = 2131165332;
            
            public const int optionsHeader = 2131165333;
            
            public const int childLine = 2131165334;
            
            public const int colorSet = 2131165335;
            
            public const int childWrapper = 2131165336;
            
            public const int optionsSet = 2131165337;
            
            public const int filterHandle = 2131165338;
            
            public const int timerToken = 2131165339;
            
            public const int queryMap = 2131165340;
            
            public const int wrapperToken = 2131165341;
            
            public const int activeGenerator = 2131165342;
            
            public const int idLength = 2131165343;
            
            public const int uriEnabled = 2131165344;
            
            public const int previousId = 2131165345;
            
            public const int generatorHeader = 2131165346;
            
            public const int managerToken = 2131165347;
            
            public const int containerHandle = 2131165348;
            
            public const int lastVersion = 2131165349;
            
            public const int firstGenerator = 2131165350;
            
            public const int namePosition = 2131165351;
            
            public const int parentCategory = 2131165352;
            
            public const int sessionEnabled = 2131165353;
            
            public const int childValues = 2131165354;
            
            public const int versionCollection = 2131165355;
            
            public const int rootPath = 2131165356;
            
            public const int categoryHeader = 2131165357;
            
            public const int propStoreCollection = 2131165358;
            
            public const int rootOptions = 2131165359;
            
            public const int wrapperSet = 2131165360;
            
            public const int sessionDisposed = 2131165361;
            
            public const int activeUri = 2131165362;
            
            public const int generatorID = 2131165363;
            
            public const int wrapperHeader = 2131165364;
            
            public const int lineInstance = 2131165365;
            
            public const int captionList = 2131165366;
            
            public const int timerCount = 2131165367;
            
            public const int firstVersion = 2131165368;
            
            public const int containerCache = 2131165369;
            
            public const int firstHandler = 2131165370;
            
            public const int optionsInstance = 2131165371;
            
            public const int lastPath = 2131165372;
            
            public const int nextQuery = 2131165373;
            
            public const int rootHandler = 2131165374;
            
            public const int parentHandler = 2131165375;
            
            public const int idCount = 2131165376;
            
            public const int uri = 2131165378;
            
            public const int nameEnabled = 2131165377;
            
            public const int idSet = 2131165380;
            
            public const int idInstance = 2131165379;
            
            public const int outputHeader = 2131165387;
            
            public const int activeManager = 2131165381;
            
            public const int timerAvailable = 2131165382;
            
            public const int queryList = 2131165383;
            
            public const int previousUri = 2131165384;
            
            public const int activeSyncObject = 2131165385;
            
            public const int rootReason = 2131165386;
            
            public const int dataLength = 2131165388;
            
            public const int dataAvailable = 2131165389;
            
            public const int nextNames = 2131165390;
            
            public const int containerDisposed = 2131165391;
            
            public const int keywordsPosition = 2131165392;
            
            public const int versionEnabled = 2131165393;
            
            public const int valuesCache = 2131165394;
            
            public const int activeSession = 2131165395;
            
            public const int captionInstance = 2131165396;
            
            public const int keywordsList = 2131165397;
            
            public const int versionCount = 2131165398;
            
            public const int addressAvailable = 2131165399;
            
            public const int handlerHeader = 2131165401;
            
            public const int wrapper = 2131165402;
            
            public const int lockLength = 2131165403;
            
            public const int childUserData = 2131165404;
            
            public const int lockHeader = 2131165405;
            
            public const int versionSet = 2131165406;
            
            public const int nodeCount = 2131165400;
            
            public const int fontList = 2131165407;
            
            public const int fontPosition = 2131165408;
            
            public const int logCollection = 2131165409;
            
            public const int sessionInitialized = 2131165410;
            
            public const int valuesHandle = 2131165411;
            
            public const int lastUri = 2131165412;
            
            public const int logMap = 2131165415;
            
            public const int handlerDisposed = 2131165416;
            
            public const int urlMap = 2131165417;
            
            public const int optionsLength = 2131165413;
            
            public const int handlerSet = 2131165414;
            
            public const int rootGenerator = 2131165418;
            
            public const int rootSession = 2131165419;
            
            public const int keywordsInstance = 2131165420;
            
            public const int firstFilter = 2131165421;
            
            public const int keywordsEnabled = 2131165422;
            
            public const int nextCaption = 2131165423;
            
            public const int categoryCollection = 2131165424;
            
            public const int outputSet = 2131165425;
            
            public const int generatorCount = 2131165426;
            
            public const int logEnabled = 2131165427;
            
            public const int lastName = 2131165428;
            
            public const int currentCategory = 2131165429;
            
            public const int lastColor = 2131165430;
            
            public const int addressHeader = 2131165431;
            
            public const int childGenerator = 2131165432;
            
            public const int rootManager = 2131165433;
            
            public const int lastGenerator = 2131165434;
            
            public const int firstReason = 2131165435;
            
            public const int propStoreAvailable = 2131165436;
            
            public const int fontInitialized = 2131165439;
            
            public const int sessionID = 2131165440;
            
            public const int previousPath = 2131165437;
            
            public const int previousFilter = 2131165438;
            
            public const int timerPosition = 2131165441;
            
            public const int valuesCount = 2131165442;
            
            public const int nextCancel = 2131165443;
            
            public const int namesHandle = 2131165444;
            
            public const int versionDisposed = 2131165445;
            
            public const int firstNames = 2131165446;
            
            public const int urlSet = 2131165447;
            
            public const int options = 2131165448;
            
            public const int previousSyncObject = 2131165449;
            
            public const int lastManager = 2131165450;
            
            public const int messageInstance = 2131165451;
            
            public const int parentQuery = 2131165452;
            
            public const int valuesHeader = 2131165453;
            
            public const int timerEnabled = 2131165454;
            
            public const int outputInitialized = 2131165455;
            
            public const int propStoreInitialized = 2131165456;
            
            public const int handlerToken = 2131165457;
            
            public const int cancelMap = 2131165458;
            
            public const int lastPropStore = 2131165459;
            
            public const int lastLog = 2131165460;
            
            public const int activeCaption = 2131165461;
            
            public const int querySet = 2131165462;
            
            public const int colorMap = 2131165463;
            
            public const int childTimer = 2131165464;
            
            public const int variableMap = 2131165465;
            
            public const int lockCount = 2131165466;
            
            public const int userDataCollection = 2131165467;
            
            public const int nextLine = 2131165468;
            
            public const int pathDisposed = 2131165469;
            
            public const int queryCount = 2131165470;
            
            public const int nextContainer = 2131165471;
            
            public const int cancelID = 2131165472;
            
            public const int variable = 2131165473;
            
            public const int managerHandle = 2131165474;
            
            public const int fontCache = 2131165475;
            
            public const int idList = 2131165476;
            
            public const int versionInstance = 2131165477;
            
            public const int lastOutput = 2131165478;
            
            public const int nodeDisposed = 2131165479;
            
            public const int lockCache = 2131165480;
            
            public const int uriHandle = 2131165481;
            
            public const int containerToken = 2131165482;
            
            public const int pathToken = 2131165483;
            
            public const int handlerAvailable = 2131165484;
            
            public const int nodeToken = 2131165485;
            
            public const int firstAddress = 2131165486;
            
            public const int childLog = 2131165487;
            
            public const int valuesToken = 2131165488;
            
            public const int nodeAvailable = 2131165489;
            
            public const int firstSyncObject = 2131165490;
            
            public const int currentMessage = 2131165491;
            
            public const int colorList = 2131165492;
            
            public const int previousPropStore = 2131165493;
            
            public const int syncObjectSet = 2131165494;
            
            public const int lineAvailable = 2131165495;
            
            public const int parentCaption = 2131165496;
            
            public const int previousLog = 2131165497;
            
            public const int messageLength = 2131165498;
            
            public const int node = 2131165499;
            
            public const int parentWrapper = 2131165501;
            
            public const int previousQuery = 2131165500;
            
            public const int url = 2131165502;
            
            public const int firstCaption = 2131165503;
            
            public const int generatorInitialized = 2131165504;
            
            public const int keywordsMap = 2131165505;
            
            public const int namesLength = 2131165506;
            
            public const int dataEnabled = 2131165507;
            
            public const int childUrl = 2131165508;
            
            public const int handlerList = 2131165509;
            
            public const int line = 2131165510;
            
            public const int valuesCollection = 2131165511;
            
            public const int rootMessage = 2131165512;
            
            public const int cancelLength = 2131165513;
            
            public const int lockInitialized = 2131165514;
            
            public const int variableCache = 2131165515;
            
            public const int generatorPosition = 2131165516;
            
            public const int activeLog = 2131165519;
            
            public const int logHandle = 2131165520;
            
            public const int cancelInstance = 2131165521;
            
            public const int versionToken = 2131165522;
            
            public const int filterMap = 2131165523;
            
            public const int syncObjectHeader = 2131165517;
            
            public const int categoryAvailable = 2131165518;
            
            public const int reasonHandle = 2131165526;
            
            public const int colorHandle = 2131165527;
            
            public const int urlID = 2131165528;
            
            public const int parentCancel = 2131165529;
            
            public const int firstKeywords = 2131165530;
            
            public const int nextFont = 2131165531;
            
            public const int childData = 2131165532;
            
            public const int nodeMap = 2131165533;
            
            public const int containerCount = 2131165534;
            
            public const int previousOutput = 2131165535;
            
            public const int idToken = 2131165536;
            
            public const int lastValues = 2131165537;
            
            public const int urlPosition = 2131165538;
            
            public const int activeValues = 2131165539;
            
            public const int versionAvailable = 2131165540;
            
            public const int outputID = 2131165541;
            
            public const int userDataList = 2131165542;
            
            public const int rootCategory = 2131165543;
            
            public const int messageID = 2131165544;
            
            public const int containerCollection = 2131165545;
            
            public const int generatorInstance = 2131165546;
            
            public const int windowList = 2131165547;
            
            public const int versionHandle = 2131165548;
            
            public const int queryCollection = 2131165549;
            
            public const int colorID = 2131165524;
            
            public const int managerInstance = 2131165525;
            
            public const int window = 2131165550;
            
            public const int childNode = 2131165551;
            
            public const int syncObjectMap = 2131165552;
            
            public const int parentUrl = 2131165553;
            
            public const int rootKeywords = 2131165554;
            
            public const int firstLine = 2131165555;
            
            public const int queryHeader = 2131165556;
            
            public const int addressInstance = 2131165557;
            
            public const int childPropStore = 2131165558;
            
            public const int uriAvailable = 2131165559;
            
            public const int nodeEnabled = 2131165560;
            
            public const int cancelCollection = 2131165561;
            
            public const int captionMap = 2131165562;
            
            public const int childOutput = 2131165563;
            
            public const int cancel = 2131165564;
            
            public const int activeName = 2131165184;
            
            public const int parentUri = 2131165565;
            
            public const int fontAvailable = 2131165566;
            
            public const int childContainer = 2131165567;
            
            public const int urlHandle = 2131165568;
            
            public const int currentOptions = 2131165569;
            
            public const int lastFilter = 2131165570;
            
            public const int variableSet = 2131165571;
            
            public const int childReason = 2131165572;
            
            public const int urlCache = 2131165573;
            
            public const int categoryLength = 2131165574;
            
            public const int categoryToken = 2131165575;
            
            public const int handlerID = 2131165576;
            
            public const int activeId = 2131165577;
            
            public const int lastAddress = 2131165578;
            
            public const int dataInitialized = 2131165579;
            
            public const int nodeID = 2131165580;
            
            public const int pathList = 2131165581;
            
            public const int versionList = 2131165582;
            
            public const int uriCollection = 2131165583;
            
            public const int parentLock = 2131165584;
            
            public const int windowCollection = 2131165586;
            
            public const int timerList = 2131165587;
            
            public const int reasonCollection = 2131165588;
            
            public const int categoryID = 2131165589;
            
            public const int rootData = 2131165590;
            
            public const int lastReason = 2131165591;
            
            public const int messageSet = 2131165592;
            
            public const int previousVariable = 2131165593;
            
            public const int namesInitialized = 2131165594;
            
            public const int captionInitialized = 2131165595;
            
            public const int lineID = 2131165596;
            
            public const int urlCollection = 2131165585;
            
            public const int activeFilter = 2131165597;
            
            public const int variableList = 2131165598;
            
            public const int filterCache = 2131165620;
            
            public const int previousValues = 2131165185;
            
            public const int colorDisposed = 2131165599;
            
            public const int parentData = 2131165600;
            
            public const int fontLength = 2131165601;
            
            public const int nextCategory = 2131165602;
            
            public const int windowCount = 2131165603;
            
            public const int rootContainer = 2131165604;
            
            public const int lockMap = 2131165605;
            
            public const int firstTimer = 2131165606;
            
            public const int colorAvailable = 2131165607;
            
            public const int pathHandle = 2131165608;
            
            public const int nodeHeader = 2131165609;
            
            public const int managerEnabled = 2131165610;
            
            public const int captionLength = 2131165611;
            
            public const int pathInitialized = 2131165612;
            
            public const int uriSet = 2131165613;
            
            public const int childColor = 2131165616;
            
            public const int optionsCollection = 2131165614;
            
            public const int keywordsLength = 2131165615;
            
            public const int queryAvailable = 2131165617;
            
            public const int nextReason = 2131165618;
            
            public const int categoryEnabled = 2131165619;
            
            public const int nextOptions = 2131165621;
            
            public const int syncObjectEnabled = 2131165622;
            
            public const int dataID = 2131165623;
            
            public const int windowPosition = 2131165624;
            
            public const int handlerInstance = 2131165625;
            
            public const int parentSession = 2131165626;
            
            public const int userDataHandle = 2131165627;
            
            public const int wrapperAvailable = 2131165628;
            
            public const int handlerCount = 2131165629;
            
            public const int nextVariable = 2131165633;
            
            public const int timerInitialized = 2131165634;
            
            public const int activeFont = 2131165635;
            
            public const int dataHeader = 2131165636;
            
            public const int nameInstance = 2131165630;
            
            public const int sessionHandle = 2131165631;
            
            public const int uriInstance = 2131165632;
            
            public const int addressCount = 2131165637;
            
            public const int outputCount = 2131165638;
            
            public const int versionCache = 2131165639;
            
            public const int activeNode = 2131165640;
            
            public const int idHandle = 2131165641;
            
            public const int reasonSet = 2131165642;
            
            public const int wrapperInitialized = 2131165643;
            
            public const int keywordsCollection = 2131165644;
            
            public const int filterCollection = 2131165645;
            
            public const int lastId = 2131165646;
            
            public const int captionPosition = 2131165647;
            
            public const int cancelList = 2131165648;
            
            public const int fontCount = 2131165649;
            
            public const int containerList = 2131165650;
            
            public const int windowMap = 2131165651;
            
            public const int userDataDisposed = 2131165657;
            
            public const int messageDisposed = 2131165652;
            
            public const int lastSyncObject = 2131165653;
            
            public const int queryID = 2131165654;
            
            public const int propStore = 2131165655;
            
            public const int sessionInstance = 2131165656;
            
            public const int firstUrl = 2131165658;
            
            public const int outputList = 2131165659;
            
            public const int addressLength = 2131165660;
            
            public const int windowHeader = 2131165661;
            
            public const int pathHeader = 2131165664;
            
            public const int namesCollection = 2131165662;
            
            public const int urlToken = 2131165663;
            
            public const int currentCaption = 2131165665;
            
            public const int nodeCollection = 2131165666;
            
            public const int variableInstance = 2131165667;
            
            public const int managerCache = 2131165668;
            
            public const int generatorList = 2131165669;
            
            public const int sessionCollection = 2131165670;
            
            public const int managerList = 2131165671;
            
            public const int urlCount = 2131165672;
            
            public const int optionsToken = 2131165673;
            
            public const int valuesInitialized = 2131165674;
            
            public const int nextUri = 2131165675;
            
            public const int nameCollection = 2131165676;
            
            public const int parentVersion = 2131165677;
            
            public const int queryPosition = 2131165678;
            
            public const int fontToken = 2131165679;
            
            public const int messageCount = 2131165680;
            
            public const int wrapperCount = 2131165681;
            
            public const int windowToken = 2131165682;
            
            public const int rootVariable = 2131165683;
            
            public const int activeVersion = 2131165684;
            
            public const int variableID = 2131165685;
            
            public const int previousName = 2131165686;
            
            public const int idCache = 2131165687;
            
            public const int lineDisposed = 2131165688;
            
            public const int propStoreHeader = 2131165689;
            
            public const int wrapperCache = 2131165690;
            
            public const int managerID = 2131165691;
            
            public const int fontHandle = 2131165692;
            
            public const int variableCollection = 2131165693;
            
            public const int propStoreSet = 2131165694;
            
            public const int parentNode = 2131165695;
            
            public const int captionSet = 2131165696;
            
            public const int messageInitialized = 2131165697;
            
            public const int pathPosition = 2131165698;
            
            public const int filterLength = 2131165699;
            
            public const int urlLength = 2131165700;
            
            public const int childManager = 2131165701;
            
            public const int filterPosition = 2131165702;
            
            public const int valuesDisposed = 2131165703;
            
            public const int variableHandle = 2131165704;
            
            public const int outputDisposed = 2131165705;
            
            public const int parentKeywords = 2131165706;
            
            public const int managerLength = 2131165707;
            
            public const int rootFilter = 2131165709;
            
            public const int sessionMap = 2131165710;
            
            public const int outputLength = 2131165711;
            
            public const int sessionList = 2131165712;
            
            public const int currentQuery = 2131165713;
            
            public const int nameDisposed = 2131165714;
            
            public const int logInstance = 2131165715;
            
            public const int outputCollection = 2131165716;
            
            public const int timerHeader = 2131165717;
            
            public const int logList = 2131165718;
            
            public const int userDataPosition = 2131165719;
            
            public const int managerPosition = 2131165720;
            
            public const int userData = 2131165721;
            
            public const int nameHandle = 2131165722;
            
            public const int urlList = 2131165723;
            
            public const int sessionAvailable = 2131165708;
            
            public const int optionsID = 2131165724;
            
            public const int rootQuery = 2131165725;
            
            public const int nameSet = 2131165726;
            
            public const int firstPropStore = 2131165727;
            
            public const int nameID = 2131165728;
            
            public const int uriPosition = 2131165729;
            
            public const int cancelHeader = 2131165730;
            
            public const int windowID = 2131165731;
            
            public const int @lock = 2131165732;
            
            public const int wrapperDisposed = 2131165733;
            
            public const int urlEnabled = 2131165734;
            
            public const int activeLock = 2131165735;
            
            public const int generatorCache = 2131165736;
            
            public const int pathEnabled = 2131165737;
            
            public const int queryCache = 2131165738;
            
            public const int parentVariable = 2131165739;
            
            public const int queryInstance = 2131165740;
            
            public const int parentAddress = 2131165741;
            
            public const int syncObjectList = 2131165742;
            
            public const int nameMap = 2131165743;
            
            public const int categoryCache = 2131165744;
            
            public const int nextUrl = 2131165745;
            
            public const int firstVariable = 2131165746;
            
            public const int lockList = 2131165747;
            
            public const int userDataCount = 2131165748;
            
            public const int filterID = 2131165749;
            
            public const int currentName = 2131165750;
            
            public const int idHeader = 2131165751;
            
            public const int previousLock = 2131165752;
            
            public const int syncObjectInstance = 2131165753;
            
            public const int valuesPosition = 2131165754;
            
            public const int dataList = 2131165755;
            
            public const int valuesList = 2131165756;
            
            public const int activeMessage = 2131165757;
            
            public const int messageToken = 2131165758;
            
            public const int generatorAvailable = 2131165759;
            
            public const int rootCaption = 2131165760;
            
            public const int outputInstance = 2131165761;
            
            public const int uriToken = 2131165762;
            
            public const int variableAvailable = 2131165186;
            
            public const int lockToken = 2131165763;
            
            public const int rootFont = 2131165764;
            
            public const int valuesInstance = 2131165765;
            
            public const int activeOutput = 2131165766;
            
            public const int messageCache = 2131165767;
            
            public const int userDataHeader = 2131165768;
            
            public const int nameInitialized = 2131165769;
            
            public const int containerEnabled = 2131165770;
            
            public const int cancelInitialized = 2131165771;
            
            public const int captionHandle = 2131165772;
            
            public const int activeVariable = 2131165773;
            
            public const int parentTimer = 2131165774;
            
            public const int timerCache = 2131165775;
            
            public const int childSession = 2131165776;
            
            public const int variableDisposed = 2131165777;
            
            public const int captionHeader = 2131165778;
            
            public const int nextColor = 2131165779;
            
            public const int rootName = 2131165780;
            
            public const int versionID = 2131165781;
            
            public const int syncObjectInitialized = 2131165782;
            
            public const int previousManager = 2131165783;
            
            public const int pathLength = 2131165784;
            
            public const int filterSet = 2131165785;
            
            public const int lastContainer = 2131165786;
            
            public const int containerInstance = 2131165787;
            
            public const int lockAvailable = 2131165788;
            
            public const int namesMap = 2131165789;
            
            public const int generatorEnabled = 2131165790;
            
            public const int nodeList = 2131165791;
            
            public const int lastWrapper = 2131165792;
            
            public const int nextManager = 2131165793;
            
            public const int lineCache = 2131165794;
            
            public const int captionToken = 2131165795;
            
            public const int sessionHeader = 2131165796;
            
            public const int outputHandle = 2131165797;
            
            public const int outputCache = 2131165798;
            
            public const int namesList = 2131165799;
            
            public const int reasonEnabled = 2131165800;
            
            public const int keywordsToken = 2131165801;
            
            public const int optionsHandle = 2131165802;
            
            public const int activeUserData = 2131165803;
            
            public const int addressHandle = 2131165804;
            
            public const int captionDisposed = 2131165805;
            
            public const int previousMessage = 2131165806;
            
            public const int fontMap = 2131165807;
            
            public const int previousGenerator = 2131165808;
            
            public const int lastData = 2131165809;
            
            public const int lastOptions = 2131165810;
            
            public const int syncObjectPosition = 2131165811;
            
            public const int nextFilter = 2131165812;
            
            public const int uriHeader = 2131165813;
            
            public const int currentHandler = 2131165814;
            
            public const int optionsAvailable = 2131165815;
            
            static TemplateList() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private TemplateList() {
            }
        }
        
        public class PaneDictionary {
            
            public const int reasonLength = 2131230720;
            
            public const int nodeInstance = 2131230721;
            
            public const int addressToken = 2131230722;
            
            static PaneDictionary() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private PaneDictionary() {
            }
        }
        
        public class AddinInfo {
            
            public const int reasonLength = 2131296256;
            
            public const int nodeInstance = 2131296257;
            
            public const int addressToken = 2131296258;
            
            public const int timerMap = 2131296259;
            
            public const int pathSet = 2131296260;
            
            public const int propStoreCache = 2131296261;
            
            public const int managerCollection = 2131296262;
            
            public const int syncObjectLength = 2131296263;
            
            public const int rootPropStore = 2131296264;
            
            public const int idPosition = 2131296265;
            
            public const int managerCount = 2131296266;
            
            public const int namesSet = 2131296267;
            
            public const int linePosition = 2131296268;
            
            public const int logAvailable = 2131296269;
            
            public const int lastMessage = 2131296271;
            
            public const int containerID = 2131296270;
            
            public const int previousNode = 2131296272;
            
            public const int namesID = 2131296273;
            
            public const int childUri = 2131296274;
            
            public const int logInitialized = 2131296275;
            
            public const int colorEnabled = 2131296276;
            
            public const int lockPosition = 2131296277;
            
            public const int rootVersion = 2131296278;
            
            public const int nextTimer = 2131296279;
            
            public const int handlerCollection = 2131296280;
            
            public const int namesAvailable = 2131296281;
            
            public const int windowCache = 2131296282;
            
            public const int urlAvailable = 2131296283;
            
            public const int previousNames = 2131296284;
            
            public const int lockInstance = 2131296285;
            
            public const int addressMap = 2131296286;
            
            public const int logDisposed = 2131296287;
            
            public const int userDataInstance = 2131296288;
            
            public const int variableCount = 2131296289;
            
            public const int rootLog = 2131296290;
            
            public const int nextWindow = 2131296291;
            
            public const int lastCategory = 2131296292;
            
            public const int handlerCache = 2131296293;
            
            public const int logPosition = 2131296294;
            
            public const int optionsInitialized = 2131296295;
            
            public const int currentId = 2131296296;
            
            public const int nameToken = 2131296297;
            
            public const int lastHandler = 2131296298;
            
            public const int nodeLength = 2131296299;
            
            public const int idEnabled = 2131296300;
            
            public const int currentColor = 2131296301;
            
            public const int cancelCache = 2131296302;
            
            public const int optionsMap = 2131296303;
            
            public const int colorInitialized = 2131296304;
            
            public const int previousLine = 2131296305;
            
            public const int activeWrapper = 2131296306;
            
            public const int optionsCount = 2131296307;
            
            public const int uriMap = 2131296308;
            
            public const int nameHeader = 2131296309;
            
            public const int propStoreLength = 2131296310;
            
            public const int versionInitialized = 2131296311;
            
            public const int fontInstance = 2131296316;
            
            public const int firstLock = 2131296314;
            
            public const int colorCount = 2131296315;
            
            public const int activeCancel = 2131296312;
            
            public const int lineSet = 2131296313;
            
            public const int containerMap = 2131296317;
            
            public const int managerAvailable = 2131296318;
            
            public const int activeWindow = 2131296319;
            
            public const int categoryInstance = 2131296320;
            
            public const int sessionCache = 2131296321;
            
            public const int variableEnabled = 2131296322;
            
            public const int filterEnabled = 2131296323;
            
            public const int rootOutput = 2131296324;
            
            public const int previousOptions = 2131296325;
            
            public const int parentPath = 2131296326;
            
            public const int previousContainer = 2131296327;
            
            public const int managerSet = 2131296328;
            
            public const int reasonID = 2131296329;
            
            public const int cancelToken = 2131296330;
            
            public const int nodeInitialized = 2131296331;
            
            public const int colorInstance = 2131296332;
            
            public const int windowDisposed = 2131296333;
            
            static AddinInfo() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private AddinInfo() {
            }
        }
        
        public class DockingPaneAttribute {
            
            public const int reasonLength = 2131361811;
            
            public const int nodeInstance = 2131361812;
            
            public const int addressToken = 2131361813;
            
            public const int timerMap = 2131361792;
            
            public const int pathSet = 2131361814;
            
            public const int propStoreCache = 2131361793;
            
            public const int managerCollection = 2131361794;
            
            public const int syncObjectLength = 2131361815;
            
            public const int rootPropStore = 2131361816;
            
            public const int idPosition = 2131361817;
            
            public const int managerCount = 2131361818;
            
            public const int namesSet = 2131361795;
            
            public const int linePosition = 2131361796;
            
            public const int logAvailable = 2131361819;
            
            public const int lastMessage = 2131361820;
            
            public const int containerID = 2131361821;
            
            public const int previousNode = 2131361822;
            
            public const int namesID = 2131361823;
            
            public const int childUri = 2131361824;
            
            public const int logInitialized = 2131361825;
            
            public const int colorEnabled = 2131361826;
            
            public const int lockPosition = 2131361827;
            
            public const int rootVersion = 2131361828;
            
            public const int nextTimer = 2131361829;
            
            public const int handlerCollection = 2131361830;
            
            public const int namesAvailable = 2131361831;
            
            public const int windowCache = 2131361832;
            
            public const int urlAvailable = 2131361833;
            
            public const int previousNames = 2131361834;
            
            public const int lockInstance = 2131361835;
            
            public const int addressMap = 2131361836;
            
            public const int logDisposed = 2131361837;
            
            public const int userDataInstance = 2131361838;
            
            public const int variableCount = 2131361797;
            
            public const int rootLog = 2131361839;
            
            public const int nextWindow = 2131361840;
            
            public const int lastCategory = 2131361841;
            
            public const int handlerCache = 2131361842;
            
            public const int logPosition = 2131361859;
            
            public const int optionsInitialized = 2131361843;
            
            public const int currentId = 2131361844;
            
            public const int nameToken = 2131361845;
            
            public const int lastHandler = 2131361846;
            
            public const int nodeLength = 2131361847;
            
            public const int idEnabled = 2131361848;
            
            public const int currentColor = 2131361849;
            
            public const int cancelCache = 2131361850;
            
            public const int optionsMap = 2131361851;
            
            public const int colorInitialized = 2131361852;
            
            public const int previousLine = 2131361853;
            
            public const int activeWrapper = 2131361854;
            
            public const int optionsCount = 2131361855;
            
            public const int uriMap = 2131361856;
            
            public const int nameHeader = 2131361857;
            
            public const int propStoreLength = 2131361858;
            
            public const int versionInitialized = 2131361860;
            
            public const int fontInstance = 2131361861;
            
            public const int firstLock = 2131361862;
            
            public const int colorCount = 2131361863;
            
            public const int activeCancel = 2131361864;
            
            public const int lineSet = 2131361865;
            
            public const int containerMap = 2131361866;
            
            public const int managerAvailable = 2131361867;
            
            public const int activeWindow = 2131361868;
            
            public const int categoryInstance = 2131361869;
            
            public const int sessionCache = 2131361870;
            
            public const int variableEnabled = 2131361871;
            
            public const int filterEnabled = 2131361872;
            
            public const int rootOutput = 2131361798;
            
            public const int previousOptions = 2131361873;
            
            public const int parentPath = 2131361874;
            
            public const int previousContainer = 2131361875;
            
            public const int managerSet = 2131361876;
            
            public const int reasonID = 2131361799;
            
            public const int cancelToken = 2131361877;
            
            public const int nodeInitialized = 2131361878;
            
            public const int colorInstance = 2131361879;
            
            public const int windowDisposed = 2131361880;
            
            public const int activeContainer = 2131361881;
            
            public const int generatorHandle = 2131361882;
            
            public const int firstMessage = 2131361883;
            
            public const int currentVariable = 2131361884;
            
            public const int childName = 2131361800;
            
            public const int wrapperEnabled = 2131361885;
            
            public const int activeUrl = 2131361886;
            
            public const int idDisposed = 2131361887;
            
            public const int currentWrapper = 2131361888;
            
            public const int propStorePosition = 2131361889;
            
            public const int propStoreToken = 2131361890;
            
            public const int childId = 2131361891;
            
            public const int keywordsID = 2131361892;
            
            public const int userDataMap = 2131361801;
            
            public const int firstCancel = 2131361893;
            
            public const int lineHeader = 2131361894;
            
            public const int idAvailable = 2131361895;
            
            public const int generatorToken = 2131361897;
            
            public const int cancelDisposed = 2131361802;
            
            public const int log = 2131361803;
            
            public const int childCategory = 2131361898;
            
            public const int reasonDisposed = 2131361896;
            
            public const int logLength = 2131361899;
            
            public const int pathCache = 2131361900;
            
            public const int nameLength = 2131361901;
            
            public const int nextPropStore = 2131361902;
            
            public const int windowLength = 2131361903;
            
            public const int addressDisposed = 2131361804;
            
            public const int firstUri = 2131361805;
            
            public const int colorCache = 2131361806;
            
            public const int generator = 2131361906;
            
            public const int lineToken = 2131361907;
            
            public const int windowInitialized = 2131361908;
            
            public const int lockHandle = 2131361904;
            
            public const int outputEnabled = 2131361905;
            
            public const int fontDisposed = 2131361909;
            
            public const int nextData = 2131361910;
            
            public const int containerSet = 2131361911;
            
            public const int syncObjectCache = 2131361912;
            
            public const int handlerInitialized = 2131361913;
            
            public const int childOptions = 2131361914;
            
            public const int propStoreCount = 2131361915;
            
            public const int optionsCache = 2131361916;
            
            public const int wrapperLength = 2131361917;
            
            public const int handlerEnabled = 2131361918;
            
            public const int firstManager = 2131361919;
            
            public const int lastKeywords = 2131361920;
            
            public const int urlInitialized = 2131361921;
            
            public const int urlHeader = 2131361922;
            
            public const int captionAvailable = 2131361923;
            
            public const int filterInitialized = 2131361924;
            
            public const int dataCollection = 2131361925;
            
            public const int urlInstance = 2131361926;
            
            public const int previousWindow = 2131361927;
            
            public const int childFont = 2131361928;
            
            public const int userDataInitialized = 2131361929;
            
            public const int logHeader = 2131361930;
            
            public const int addressInitialized = 2131361931;
            
            public const int lastCaption = 2131361932;
            
            public const int logCount = 2131361933;
            
            public const int previousCaption = 2131361934;
            
            public const int queryLength = 2131361935;
            
            public const int lockEnabled = 2131361936;
            
            public const int previousUrl = 2131361937;
            
            public const int currentWindow = 2131361938;
            
            public const int logCache = 2131361939;
            
            public const int addressEnabled = 2131361940;
            
            public const int syncObjectCount = 2131361941;
            
            public const int optionsHeader = 2131361942;
            
            public const int childLine = 2131361943;
            
            public const int colorSet = 2131361944;
            
            public const int childWrapper = 2131361945;
            
            public const int optionsSet = 2131361946;
            
            public const int filterHandle = 2131361947;
            
            public const int timerToken = 2131361948;
            
            public const int queryMap = 2131361949;
            
            public const int wrapperToken = 2131361950;
            
            public const int activeGenerator = 2131361951;
            
            public const int idLength = 2131361952;
            
            public const int uriEnabled = 2131361953;
            
            public const int previousId = 2131361954;
            
            public const int generatorHeader = 2131361955;
            
            public const int managerToken = 2131361956;
            
            public const int containerHandle = 2131361957;
            
            public const int lastVersion = 2131361958;
            
            public const int firstGenerator = 2131361959;
            
            public const int namePosition = 2131361960;
            
            public const int parentCategory = 2131361961;
            
            public const int sessionEnabled = 2131361962;
            
            public const int childValues = 2131361963;
            
            public const int versionCollection = 2131361964;
            
            public const int rootPath = 2131361965;
            
            public const int categoryHeader = 2131361966;
            
            public const int propStoreCollection = 2131361967;
            
            public const int rootOptions = 2131361968;
            
            public const int wrapperSet = 2131361969;
            
            public const int sessionDisposed = 2131361970;
            
            public const int activeUri = 2131361971;
            
            public const int generatorID = 2131361972;
            
            public const int wrapperHeader = 2131361973;
            
            public const int lineInstance = 2131361974;
            
            public const int captionList = 2131361975;
            
            public const int timerCount = 2131361976;
            
            public const int firstVersion = 2131361977;
            
            public const int containerCache = 2131361978;
            
            public const int firstHandler = 2131361979;
            
            public const int optionsInstance = 2131361980;
            
            public const int lastPath = 2131361981;
            
            public const int nextQuery = 2131361982;
            
            public const int rootHandler = 2131361983;
            
            public const int parentHandler = 2131361984;
            
            public const int idCount = 2131361985;
            
            public const int uri = 2131361986;
            
            public const int nameEnabled = 2131361987;
            
            public const int idSet = 2131361990;
            
            public const int idInstance = 2131361988;
            
            public const int outputHeader = 2131361989;
            
            public const int activeManager = 2131361991;
            
            public const int timerAvailable = 2131361992;
            
            public const int queryList = 2131361993;
            
            public const int previousUri = 2131361994;
            
            public const int activeSyncObject = 2131361995;
            
            public const int rootReason = 2131361996;
            
            public const int dataLength = 2131361997;
            
            public const int dataAvailable = 2131362002;
            
            public const int nextNames = 2131362003;
            
            public const int containerDisposed = 2131361998;
            
            public const int keywordsPosition = 2131361999;
            
            public const int versionEnabled = 2131362000;
            
            public const int valuesCache = 2131362001;
            
            public const int activeSession = 2131362004;
            
            public const int captionInstance = 2131362005;
            
            public const int keywordsList = 2131362006;
            
            public const int versionCount = 2131362008;
            
            public const int addressAvailable = 2131362007;
            
            public const int handlerHeader = 2131362009;
            
            public const int wrapper = 2131362010;
            
            public const int lockLength = 2131362011;
            
            public const int childUserData = 2131362012;
            
            public const int lockHeader = 2131362013;
            
            public const int versionSet = 2131362014;
            
            public const int nodeCount = 2131362015;
            
            public const int fontList = 2131362016;
            
            public const int fontPosition = 2131362017;
            
            public const int logCollection = 2131362018;
            
            public const int sessionInitialized = 2131362019;
            
            public const int valuesHandle = 2131362020;
            
            public const int lastUri = 2131362021;
            
            public const int logMap = 2131362022;
            
            public const int handlerDisposed = 2131362023;
            
            public const int urlMap = 2131362024;
            
            public const int optionsLength = 2131362025;
            
            public const int handlerSet = 2131362026;
            
            public const int rootGenerator = 2131362027;
            
            public const int rootSession = 2131362028;
            
            public const int keywordsInstance = 2131362029;
            
            public const int firstFilter = 2131362030;
            
            public const int keywordsEnabled = 2131362031;
            
            public const int nextCaption = 2131362032;
            
            public const int categoryCollection = 2131362036;
            
            public const int outputSet = 2131362037;
            
            public const int generatorCount = 2131362038;
            
            public const int logEnabled = 2131362039;
            
            public const int lastName = 2131362040;
            
            public const int currentCategory = 2131362041;
            
            public const int lastColor = 2131362042;
            
            public const int addressHeader = 2131362033;
            
            public const int childGenerator = 2131362034;
            
            public const int rootManager = 2131362035;
            
            public const int lastGenerator = 2131362043;
            
            public const int firstReason = 2131362044;
            
            public const int propStoreAvailable = 2131362045;
            
            public const int fontInitialized = 2131362108;
            
            public const int sessionID = 2131362046;
            
            public const int previousPath = 2131362047;
            
            public const int previousFilter = 2131362048;
            
            public const int timerPosition = 2131362049;
            
            public const int valuesCount = 2131362050;
            
            public const int nextCancel = 2131362051;
            
            public const int namesHandle = 2131362052;
            
            public const int versionDisposed = 2131362053;
            
            public const int firstNames = 2131362054;
            
            public const int urlSet = 2131362055;
            
            public const int options = 2131362056;
            
            public const int previousSyncObject = 2131362057;
            
            public const int lastManager = 2131362058;
            
            public const int messageInstance = 2131362059;
            
            public const int parentQuery = 2131362060;
            
            public const int valuesHeader = 2131362061;
            
            public const int timerEnabled = 2131362062;
            
            public const int outputInitialized = 2131362063;
            
            public const int propStoreInitialized = 2131362064;
            
            public const int handlerToken = 2131362065;
            
            public const int cancelMap = 2131362066;
            
            public const int lastPropStore = 2131362067;
            
            public const int lastLog = 2131362068;
            
            public const int activeCaption = 2131362069;
            
            public const int querySet = 2131362096;
            
            public const int colorMap = 2131362070;
            
            public const int childTimer = 2131362071;
            
            public const int variableMap = 2131362072;
            
            public const int lockCount = 2131362073;
            
            public const int userDataCollection = 2131362097;
            
            public const int nextLine = 2131362074;
            
            public const int pathDisposed = 2131362075;
            
            public const int queryCount = 2131362076;
            
            public const int nextContainer = 2131362077;
            
            public const int cancelID = 2131362098;
            
            public const int variable = 2131362078;
            
            public const int managerHandle = 2131362079;
            
            public const int fontCache = 2131362080;
            
            public const int idList = 2131362081;
            
            public const int versionInstance = 2131362099;
            
            public const int lastOutput = 2131362082;
            
            public const int nodeDisposed = 2131362083;
            
            public const int lockCache = 2131362084;
            
            public const int uriHandle = 2131362085;
            
            public const int containerToken = 2131362086;
            
            public const int pathToken = 2131362087;
            
            public const int handlerAvailable = 2131362100;
            
            public const int nodeToken = 2131362101;
            
            public const int firstAddress = 2131362102;
            
            public const int childLog = 2131362088;
            
            public const int valuesToken = 2131362089;
            
            public const int nodeAvailable = 2131362103;
            
            public const int firstSyncObject = 2131362104;
            
            public const int currentMessage = 2131362105;
            
            public const int colorList = 2131362090;
            
            public const int previousPropStore = 2131362091;
            
            public const int syncObjectSet = 2131362092;
            
            public const int lineAvailable = 2131362093;
            
            public const int parentCaption = 2131362094;
            
            public const int previousLog = 2131362095;
            
            public const int messageLength = 2131362106;
            
            public const int node = 2131362107;
            
            public const int parentWrapper = 2131362109;
            
            public const int previousQuery = 2131362110;
            
            public const int url = 2131362111;
            
            public const int firstCaption = 2131361807;
            
            public const int generatorInitialized = 2131362112;
            
            public const int keywordsMap = 2131362113;
            
            public const int namesLength = 2131362114;
            
            public const int dataEnabled = 2131362115;
            
            public const int childUrl = 2131362116;
            
            public const int handlerList = 2131362117;
            
            public const int line = 2131362118;
            
            public const int valuesCollection = 2131362119;
            
            public const int rootMessage = 2131362120;
            
            public const int cancelLength = 2131361808;
            
            public const int lockInitialized = 2131361809;
            
            public const int variableCache = 2131361810;
            
            public const int generatorPosition = 2131362121;
            
            public const int activeLog = 2131362122;
            
            public const int logHandle = 2131362123;
            
            public const int cancelInstance = 2131362124;
            
            public const int versionToken = 2131362125;
            
            public const int filterMap = 2131362126;
            
            public const int syncObjectHeader = 2131362127;
            
            public const int categoryAvailable = 2131362128;
            
            public const int reasonHandle = 2131362129;
            
            public const int colorHandle = 2131362130;
            
            public const int urlID = 2131362131;
            
            public const int parentCancel = 2131362132;
            
            public const int firstKeywords = 2131362133;
            
            public const int nextFont = 2131362134;
            
            public const int childData = 2131362135;
            
            public const int nodeMap = 2131362136;
            
            public const int containerCount = 2131362137;
            
            public const int previousOutput = 2131362138;
            
            public const int idToken = 2131362139;
            
            public const int lastValues = 2131362140;
            
            public const int urlPosition = 2131362141;
            
            public const int activeValues = 2131362142;
            
            public const int versionAvailable = 2131362143;
            
            static DockingPaneAttribute() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private DockingPaneAttribute() {
            }
        }
        
        public class FormDesigner {
            
            public const int reasonLength = 2131427344;
            
            public const int nodeInstance = 2131427345;
            
            public const int addressToken = 2131427346;
            
            public const int timerMap = 2131427328;
            
            public const int pathSet = 2131427347;
            
            public const int propStoreCache = 2131427348;
            
            public const int managerCollection = 2131427349;
            
            public const int syncObjectLength = 2131427350;
            
            public const int rootPropStore = 2131427351;
            
            public const int idPosition = 2131427352;
            
            public const int managerCount = 2131427353;
            
            public const int namesSet = 2131427354;
            
            public const int linePosition = 2131427355;
            
            public const int logAvailable = 2131427356;
            
            public const int lastMessage = 2131427357;
            
            public const int containerID = 2131427358;
            
            public const int previousNode = 2131427359;
            
            public const int namesID = 2131427360;
            
            public const int childUri = 2131427361;
            
            public const int logInitialized = 2131427329;
            
            public const int colorEnabled = 2131427362;
            
            public const int lockPosition = 2131427363;
            
            public const int rootVersion = 2131427364;
            
            public const int nextTimer = 2131427365;
            
            public const int handlerCollection = 2131427366;
            
            public const int namesAvailable = 2131427367;
            
            public const int windowCache = 2131427368;
            
            public const int urlAvailable = 2131427369;
            
            public const int previousNames = 2131427330;
            
            public const int lockInstance = 2131427370;
            
            public const int addressMap = 2131427371;
            
            public const int logDisposed = 2131427372;
            
            public const int userDataInstance = 2131427373;
            
            public const int variableCount = 2131427374;
            
            public const int rootLog = 2131427375;
            
            public const int nextWindow = 2131427376;
            
            public const int lastCategory = 2131427377;
            
            public const int handlerCache = 2131427378;
            
            public const int logPosition = 2131427379;
            
            public const int optionsInitialized = 2131427380;
            
            public const int currentId = 2131427381;
            
            public const int nameToken = 2131427382;
            
            public const int lastHandler = 2131427331;
            
            public const int nodeLength = 2131427332;
            
            public const int idEnabled = 2131427333;
            
            public const int currentColor = 2131427334;
            
            public const int cancelCache = 2131427335;
            
            public const int optionsMap = 2131427336;
            
            public const int colorInitialized = 2131427337;
            
            public const int previousLine = 2131427338;
            
            public const int activeWrapper = 2131427339;
            
            public const int optionsCount = 2131427340;
            
            public const int uriMap = 2131427383;
            
            public const int nameHeader = 2131427384;
            
            public const int propStoreLength = 2131427385;
            
            public const int versionInitialized = 2131427386;
            
            public const int fontInstance = 2131427341;
            
            public const int firstLock = 2131427342;
            
            public const int colorCount = 2131427343;
            
            static FormDesigner() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private FormDesigner() {
            }
        }
        
        public class SolutionSerializer {
            
            public static int[] reasonLength;
            
            public const int reasonIndex = 0;
            
            public const int nodeInstance = 1;
            
            public static int[] nodeArray;
            
            public const int addressToken = 0;
            
            public static int[] timerArray;
            
            public const int timerMap = 0;
            
            public const int pathSet = 1;
            
            public static int[] propStoreArray;
            
            public const int propStoreCache = 3;
            
            public const int managerCollection = 1;
            
            public const int syncObjectLength = 0;
            
            public const int rootPropStore = 2;
            
            public const int idPosition = 4;
            
            public static int[] managerArray;
            
            public const int managerCount = 0;
            
            public static int[] namesArray;
            
            public const int namesSet = 0;
            
            public const int linePosition = 1;
            
            public const int logAvailable = 2;
            
            public const int lastMessage = 3;
            
            public const int containerID = 4;
            
            public const int previousNode = 5;
            
            public const int namesID = 6;
            
            public const int childUri = 1;
            
            public static int[] logArray;
            
            public const int logInitialized = 0;
            
            public static int[] uriArray;
            
            public static int[] colorArray;
            
            public const int colorEnabled = 0;
            
            public const int lockPosition = 2;
            
            public const int rootVersion = 4;
            
            public const int nextTimer = 1;
            
            public const int handlerCollection = 3;
            
            public const int namesAvailable = 5;
            
            public const int windowCache = 6;
            
            public const int urlAvailable = 7;
            
            public const int previousNames = 8;
            
            public const int lockInstance = 9;
            
            public const int addressMap = 0;
            
            public const int logDisposed = 1;
            
            public const int userDataInstance = 2;
            
            public const int variableCount = 3;
            
            public const int rootLog = 4;
            
            public const int nextWindow = 5;
            
            public const int lastCategory = 6;
            
            public static int[] handlerArray;
            
            public static int[] optionsArray;
            
            public const int handlerCache = 0;
            
            public const int logPosition = 1;
            
            public const int optionsInitialized = 1;
            
            public const int currentId = 0;
            
            public const int nameToken = 2;
            
            public static int[] lastArray;
            
            public static int[] nodeLengthArray;
            
            public const int lastHandler = 0;
            
            public const int nodeLength = 1;
            
            public const int idEnabled = 7;
            
            public const int currentColor = 3;
            
            public const int cancelCache = 4;
            
            public const int optionsMap = 1;
            
            public const int colorInitialized = 10;
            
            public const int previousLine = 11;
            
            public const int activeWrapper = 5;
            
            public const int optionsCount = 0;
            
            public const int uriMap = 8;
            
            public const int nameHeader = 9;
            
            public const int propStoreLength = 6;
            
            public const int versionInitialized = 2;
            
            public static int[] fontArray;
            
            public const int fontInstance = 0;
            
            public const int firstLock = 1;
            
            public const int colorCount = 2;
            
            public static int[] cancelArray;
            
            public const int activeCancel = 0;
            
            public const int lineSet = 1;
            
            public const int containerMap = 2;
            
            public const int managerAvailable = 3;
            
            public const int activeWindow = 4;
            
            public const int categoryInstance = 5;
            
            public const int sessionCache = 6;
            
            public static int[] variableArray;
            
            public const int variableEnabled = 0;
            
            public const int filterEnabled = 1;
            
            public const int rootOutput = 2;
            
            public const int previousOptions = 3;
            
            public const int parentPath = 4;
            
            public static int[] containerArray;
            
            public const int previousContainer = 0;
            
            static SolutionSerializer() {
                int[] reasonValues = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(42618));
                reasonValues[MenuItemHelper.UnregisterIcon(42622)] = MenuItemHelper.UnregisterIcon(42626);
                reasonValues[MenuItemHelper.UnregisterIcon(42630)] = MenuItemHelper.UnregisterIcon(42634);
                reasonLength = reasonValues;
                int[] nodeValues = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(42638));
                nodeValues[MenuItemHelper.UnregisterIcon(42642)] = MenuItemHelper.UnregisterIcon(42646);
                nodeArray = nodeValues;
                int[] timerValues = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(42650));
                timerValues[MenuItemHelper.UnregisterIcon(42654)] = MenuItemHelper.UnregisterIcon(42658);
                timerValues[MenuItemHelper.UnregisterIcon(42662)] = MenuItemHelper.UnregisterIcon(42666);
                timerArray = timerValues;
                int[] propStoreValues = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(42670));
                MenuItemHelper.UnregisterIcon(propStoreValues, 42674);
                propStoreArray = propStoreValues;
                int[] managerValues = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(42695));
                managerValues[MenuItemHelper.UnregisterIcon(42699)] = MenuItemHelper.UnregisterIcon(42703);
                managerValues[MenuItemHelper.UnregisterIcon(42707)] = MenuItemHelper.UnregisterIcon(42711);
                managerArray = managerValues;
                int[] namesValues = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(42715));
                MenuItemHelper.UnregisterIcon(namesValues, 42719);
                namesArray = namesValues;
                int[] logValues = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(42748));
                logValues[MenuItemHelper.UnregisterIcon(42752)] = MenuItemHelper.UnregisterIcon(42756);
                logArray = logValues;
                int[] uriValues = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(42760));
                MenuItemHelper.UnregisterIcon(uriValues, 42764);
                uriArray = uriValues;
                int[] colorValues = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(42793));
                MenuItemHelper.UnregisterIcon(colorValues, 42797);
                colorArray = colorValues;
                int[] handlerValues = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(42838));
                MenuItemHelper.UnregisterIcon(handlerValues, 42842);
                handlerArray = handlerValues;
                int[] optionsValues = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(42855));
                optionsValues[MenuItemHelper.UnregisterIcon(42859)] = MenuItemHelper.UnregisterIcon(42863);
                optionsValues[MenuItemHelper.UnregisterIcon(42867)] = MenuItemHelper.UnregisterIcon(42871);
                optionsArray = optionsValues;
                int[] lastArrayValues = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(42875));
                MenuItemHelper.UnregisterIcon(lastArrayValues, 42879);
                lastArray = lastArrayValues;
                int[] nodeLengthValues = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(42928));
                nodeLengthValues[MenuItemHelper.UnregisterIcon(42932)] = MenuItemHelper.UnregisterIcon(42936);
                nodeLengthValues[MenuItemHelper.UnregisterIcon(42940)] = MenuItemHelper.UnregisterIcon(42944);
                nodeLengthArray = nodeLengthValues;
                int[] fontValues = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(42948));
                MenuItemHelper.UnregisterIcon(fontValues, 42952);
                fontArray = fontValues;
                int[] cancelValues = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(42965));
                MenuItemHelper.UnregisterIcon(cancelValues, 42969);
                cancelArray = cancelValues;
                int[] variableValues = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(42998));
                MenuItemHelper.UnregisterIcon(variableValues, 43002);
                variableArray = variableValues;
                int[] containerValues = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(43023));
                containerValues[MenuItemHelper.UnregisterIcon(43027)] = MenuItemHelper.UnregisterIcon(43031);
                containerArray = containerValues;
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private SolutionSerializer() {
            }
        }
    }
}
#pragma warning restore 1591
