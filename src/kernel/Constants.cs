/*
 * Holds the portal's shared constants: names of extended properties, session entry names, cache
 * key templates with string.Format placeholders, cache lifetimes in minutes, status and type
 * codes, permission role, object and action codes, and ready-made icon markup. Nothing here runs.
 * The values matter only where other code compares, formats or stores them, so a changed value no
 * longer matches anything written under the old one. The cache key templates and lifetimes pair
 * with galrovex.CacheManager, whose expiry argument is in seconds, so a lifetime from here must be
 * multiplied by 60 before it is passed.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Web;

/// <summary>
/// Contient l'ensemble des constantes du portail.
/// </summary>
namespace kernel
{
    /// <summary>
    /// Has no instance members, only const fields and nested classes. Const values are copied into
    /// each compiled caller, so callers must be rebuilt to see a changed value.
    /// </summary>
    public class Constants
    {
        // pensez à rajouter la variable dans la méthode Globals.InitGlobalOfUser
        public const string ExtProp_Registred = "SYS_Registred";
        /// <summary>
        /// Lookups use the string value, not the constant's name, and here the two differ. The
        /// value is what must match the property name.
        /// </summary>
        public const string ExtProp_WBTClassToWbtLearningPath = "WBT_CLASS_TO_ETIPISPOC";

        /// <summary>
        /// Keys without a prefix, such as "PromoValue", "Code" and "Login", sit beside keys that
        /// start with "SYS_". The prefix is part of the key, so "City" (ExtProp_City) and
        /// "SYS_City_Override" (ExtProp_City_Override) name different properties.
        /// </summary>
        public const string ExtProp_PromoValue = "PromoValue";

        public const string ExtProp_Code = "Code";
        public const string ExtProp_Gender = "Gender";
        public const string ExtProp_Status = "Status";
        public const string ExtProp_MissionId = "MissionId";

        public const string ExtProp_Validated = "Validated";

        public const string ExtProp_Login = "Login";

        public const string ExtProp_ScormId = "ScormId"; // stocke le Scorm Connector Id
        public const string ExtProp_ScormFromStudioId = "ScormFromStudioId"; //stocke l'id de studio dans la table de congif scormConnector
        public const string ExtProp_ScormLessonId = "ScormLessonId"; // stocke le scormLessonId du module provenant du scormConnector

        public const string ExtProp_City = "City";
        public const string ExtProp_EventPrice = "SYS_EventPrice";
        public const string ExtProp_PlacePrice = "SYS_PlacePrice";
        public const string ExtProp_EquipmentPrice = "SYS_EquipmentPrice";
        public const string ExtProp_PhoneNumber = "SYS_PhoneNumber";
        public const string ExtProp_Objectives = "SYS_Objectives";
        public const string ExtProp_MealPrice = "SYS_MealPrice";
        /// <summary>
        /// The stored key is "SYS_TransportPrice", without the word Instructor from the constant's
        /// name, and that value is what every lookup uses.
        /// </summary>
        public const string ExtProp_InstructorTransportPrice = "SYS_TransportPrice";

        /// <summary>
        /// Under ordinal comparison the keys are case-sensitive. "admin" here is all lowercase
        /// while the next key is "SuperAdmin", so each must be matched with its exact casing.
        /// </summary>
        public const string ExtProp_Admin = "admin";      
        public const string ExtProp_SuperAdmin = "SuperAdmin";

        // Cross Link
        public const string ExtProp_WBT_ObjectType = "WBT_objecttype";
        /// <summary>
        /// The cross-link keys mix casing after "WBT_", for example "WBT_objectid" and "WBT_ID". A
        /// lookup with other casing finds them only if the comparison ignores case.
        /// </summary>
        public const string ExtProp_WBT_ObjectId = "WBT_objectid";
        public const string ExtProp_WBT_Id = "WBT_ID";
        public const string ExtProp_WBT_Login = "WBT_Login";

        // Lieu evenement
        public const string ExtProp_Address_Override = "SYS_Address_Override";
        public const string ExtProp_ZipCode_Override = "SYS_ZipCode_Override";
        public const string ExtProp_City_Override = "SYS_City_Override";
        public const string Event_Location_Region = "Region";
        /// <summary>
        /// ExtProp_Community breaks the SYS_ pattern of its neighbours: its stored key is
        /// "COMM_ID".
        /// </summary>
        public const string ExtProp_Community = "COMM_ID";
        public const string ExtProp_Convocation_SentByMail = "SYS_Conv_Sent";
        public const string ExtProp_Attendance_SentByMail = "SYS_Attend_Sent";
        public const string ExtProp_RegistrationNumber = "SYS_RegNumber";
        public const string ExtProp_SpocHasScormConnectorSession = "SYS_SpocConnSession";
        public const string ExtProp_SpocHasShareSession = "SYS_SpocShareSession";

        // Cockpit
        public const string ExtProp_Language = "lng";
        public const string ExtProp_GuestAccess = "guestaccess";

        // application mobile ONLY
        public const string ExtProp_AuthorizedUserOnApp = "AuthorizedAppUser";      //Accord utilisateur pour le controle d'acces sur l'appli mobile (true false)
        public const string ExtProp_UserValidationMobileCode = "UsrValidationAppCode";   //Validé utilisateur pour le controle d'acces sur l'appli mobile (true false)
        /// <summary>
        /// The two code keys differ in two places, "UsrValidationAppCode" against
        /// "UserValidatedAppCode", so they are independent entries and writing one never sets the
        /// other.
        /// </summary>
        public const string ExtProp_UserValidatedMobileCode = "UserValidatedAppCode";   //Validé utilisateur pour le controle d'acces sur l'appli mobile (true false)

        public const string ExtProp_AllowComment = "allow_comment";

        public const string ExtProp_IsModule = "SYS_IsModule";
        public const string ExtProp_IsCapsule = "SYS_IsCapsule";
        public const string ExtProp_IsSpoc = "SYS_IsSpoc";
        public const string ExtProp_SpocDisplayCommunityOnHomePage = "SYS_DisplayComHomePage";
        public const string ExtProp_Module_Objective = "SYS_Module_Objective";
        public const string ExtProp_Module_International_Objective = "SYS_Module_Inter_Obj";
        public const string ExtProp_IsJiveUser = "SYS_IsJiveUser";
        public const string ExtProp_IsLdapUser = "SYS_IsLdapUser";
        public const string ExtProp_Module_Targets = "SYS_Module_Targets";
        public const string ExtProp_Module_Summary = "SYS_Module_Summary";
        public const string ExtProp_PublicationDate = "SYS_PublicationDate";
        public const string ExtProp_AuthorTools = "SYS_AuthorTools";
        /// <summary>
        /// ExtProp_ModulePosition is a template, not a key, and must go through string.Format. For
        /// example, string.Format(ExtProp_ModulePosition, 12) yields "SYS_ModulePosition_12", so
        /// each argument gets its own position property. Used unformatted, it still contains the
        /// literal "{0}".
        /// </summary>
        public const string ExtProp_ModulePosition = "SYS_ModulePosition_{0}";

        public const string ExtProp_IdeaOrganizationId = "IdeaOrganizationId";
        public const string ExtProp_Mission = "SYS_Mission";
        public const string ExtProp_Department = "SYS_Department";

        public const string ExtProp_ExpertTags = "SYS_ExpertTags";


        public const string ExtProp_InternationalTitle = "SYS_InterTitle";

        /// <summary>
        /// "charte" and "lastNotificationDate" are lowercase or camelCase with no prefix, unlike
        /// the SYS_ keys around them. Copy them exactly.
        /// </summary>
        public const string ExtProp_CGU = "charte";
        public const string ExtProp_LastNotificationDate = "lastNotificationDate";
        public const string ExtProp_Certificate = "SYS_CERTIFICATE";
        
        // perm pour acces admin de ETIPI
        public const string ExtProp_Admin_ETIPI = "SYS_ETIPI_ADMIN";

        // used by Event
        public const string ExtProp_FromPlanning = "fromplanning";
        public const string ExtProp_InstructorPlace = "InstructorPlace";
        public const string ExtProp_Linkedin = "SYS_Linkedin";
        public const string ExtProp_MustChangePassword = "MustChangePassword";
        public const string ExtProp_Prerequisites = "Prerequisites";
        public const string ExtProp_Duration = "SYS_Duration";
        /// <summary>
        /// These two values repeat "ExtProp" inside the stored key, as in
        /// "SYS_ExtProp_AvailableDate". Prefixing "SYS_" to the property name alone does not
        /// rebuild them.
        /// </summary>
        public const string ExtProp_AvailableDate = "SYS_ExtProp_AvailableDate";
        public const string ExtProp_Sponsor = "SYS_ExtProp_Sponsor";
        public const string ExtProp_Resource_Access = "SYS_Resource_Access";
        public const string ExtProp_Resource_FreeAccess = "SYS_Resource_FreeAccess";
        public const string ExtProp_Resource_Enrolment = "SYS_Resource_Enrolment";
        public const string ExtProp_Article_IsPopup = "isPopup";
        /// <summary>
        /// The WBT_ keys in this block mix casing, as in "WBT_trainingOffer", "WBT_Course" and
        /// "WBT_coursetype", and each must be used exactly as written.
        /// </summary>
        public const string ExtProp_WBT_Training_Offer = "WBT_trainingOffer";
        public const string ExtProp_WBT_Modality = "WBT_modality";
        public const string ExtProp_WBT_SelfEnrl = "WBT_slfenrl";
        public const string ExtProp_WBT_Crsvname = "WBT_crsvname";
        public const string ExtProp_WBT_Delivery = "WBT_delivery";
        public const string ExtProp_WBT_Course = "WBT_Course";
        public const string ExtProp_WBT_Class = "WBT_Class";
        public const string ExtProp_WBT_CourseType = "WBT_coursetype";
        /// <summary>
        /// "WBT_Course_P" begins with the whole value of ExtProp_WBT_Course. A prefix match such as
        /// StartsWith, rather than equality, would treat both keys as the course key.
        /// </summary>
        public const string ExtProp_WBT_Course_Presential = "WBT_Course_P";
        public const string ExtProp_ProjectMember_Last_Organisation = "SYS_LAST_ORGANISATION";
        public const string ExtProp_Event_ProjectMember_IsAbsent= "SYS_Event_IsAbsent";
        public const string ExtProp_Event_ProjectMember_Comment_Absence = "SYS_Event_Comment_Absence";
        /// <summary>
        /// The stored key "ReferentResource_Notified" has no prefix, and its word order differs
        /// from the constant's name.
        /// </summary>
        public const string ExtProp_ProjectMember_ResourcesReferent_Notified = "ReferentResource_Notified";
        public const string ExtProp_PostalCode = "SYS_PostalCode";

        public const string ExtProp_UserType = "UserType";

        public const string ExtProp_IsBook = "SYS_IsBook";
        public const string ExtProp_IsThematic = "SYS_IsThematic";
        public const string ExtProp_ExternalLink = "SYS_ExternalLink";

        public const string ExtProp_DisabledNotActiveDate = "SYS_DisabledNotActiveDate";
        public const string ExtProp_DisabledByAdmin = "SYS_DisabledByAdmin";

        //Orga List ExtId
        public const string List_ExtId_Instructor_Internal = "INSTRUCTOR_INTERNAL";
        /// <summary>
        /// The list ids are uppercase, and the restaurant ones contain a space. Trimming,
        /// URL-encoding or changing the case of the value produces a different id.
        /// </summary>
        public const string List_ExtId_Instructor_External = "INSTRUCTOR_EXTERNAL";
        public const string List_EXTID_Restaurant_Quick = "RESTAURANT QUICK";
        public const string List_EXTID_Restaurant_BK = "RESTAURANT BK";

        // TCST Constants
        public const string Organization_ScormConnector = "SCORM_CONNECTOR";

        // Config Manager Constants
        public const string CM_Enable_Session_Key = "EnableSessionKey";




        // SystemTag
        public const string SYSTAG_SPOC = "ETIPI_SPOC";
        /// <summary>
        /// The system tag values are uppercase after "ETIPI_", except SYSTAG_GLOSSARY, which is
        /// "ETIPI_Glossaire" in mixed case. It matches only with that exact spelling.
        /// </summary>
        public const string SYSTAG_PLANNING = "ETIPI_PLANNING";
        public const string SYSTAG_GLOSSARY = "ETIPI_Glossaire";
        public const string SYSTAG_CALLTOTENDER = "ETIPI_CALLTOTENDER";
        public const string SYSTAG_ATTACHEDDOCUMENTS = "ETIPI_ATTACHEDDOCUMENTS";
        public const string SYSTAG_BOOK = "ETIPI_BOOK";



        // Fontawesome Constants
        public class FontAwesomeIcons
        {
            /// <summary>
            /// These members are complete HTML elements, not class names. They must reach the page
            /// unencoded, or the markup shows as literal text. The classes fas, far, fab and fal
            /// choose the icon style, and the suffixes _LG, _2X and _3X add fa-lg, fa-2x and fa-3x.
            /// </summary>
            public const string Delete = "<i class=\"far fa-trash-alt\"></i>";
            public const string Like = "<i class=\"fas fa-thumbs-up\"></i>";
            /// <summary>
            /// Like and Unlike use the same thumbs-up glyph and differ only in style class, "fas"
            /// (solid) against "far" (outline), so the two states are told apart by fill alone.
            /// </summary>
            public const string Unlike = "<i class=\"far fa-thumbs-up\"></i>";
            public const string Comment = "<i class=\"fas fa-comments\"></i>";
            public const string Add = "<i class=\"fas fa-plus\"></i>";
            public const string Add_LG = "<i class=\"fas fa-plus fa-lg\"></i>";
            public const string Add_2X = "<i class=\"fas fa-plus fa-2x\"></i>";
            public const string Close = "<i class=\"fas fa-times\"></i>";
            public const string View = "<i class=\"fas fa-eye\"></i>";

            public const string Star = "<i class=\"fas fa-star\"></i>";

            public const string Capsule = "<i class=\"fas fa-capsules\"></i>";
            public const string Module = "<i class=\"fas fa-link\"></i>";
            public const string LearningPath = "<i class=\"fas fa-map\"></i>";
            public const string Calendar = "<i class=\"far fa-calendar-alt\"></i>";

            public const string Color = "<i class=\"fas fa-palette\"></i>";
            public const string MailTo_LG = "<i class=\"fas fa-envelope-square fa-lg\"></i>";
            public const string Phone_LG = "<i class=\"fas fa-phone-square fa-lg\"></i>";
            public const string Linkedin_LG = "<i class=\"fab fa-linkedin fa-lg\"></i>";
            public const string Edit_LG = "<i class=\"fas fa-edit fa-lg\"></i>";
            public const string FileImage = "<i class=\"far fa-file-image\"></i>";
            public const string FileImage_3X = "<i class=\"far fa-file-image fa-3x\"></i>";

            public const string ChartBar_LG = "<i class=\"fas fa-chart-bar fa-lg\"></i>";

            public const string DisableUser = "<i class=\"fas fa-user-slash\"></i>";
            public const string EnableUser = "<i class=\"fas fa-user\"></i>";

            public const string Search = "<i class=\"fas fa-search\"></i>";
            public const string Search_LG = "<i class=\"fas fa-search fa-lg\"></i>";
            public const string Search_2X = "<i class=\"fas fa-search fa-2x\"></i>";

            public const string Download = "<i class=\"fas fa-download\"></i>";

            public const string Book = "<i class=\"fas fa-book-open\"></i>";

            public const string Check = "<i class=\"fas fa-check\"></i>";

            public const string ThumbtackSolid = "<i class=\"fas fa-thumbtack\"></i>";
            /// <summary>
            /// The two thumbtack icons share one glyph. Only the style class changes, "fas" for the
            /// solid one and "fal" for the light one.
            /// </summary>
            public const string ThumbtackLight = "<i class=\"fal fa-thumbtack\"></i>";
        }


        /// <summary>
        /// Type tags for extended property definitions, all lowercase single words. A definition
        /// type compared against them must match exactly, for example "texteditor" with no
        /// separator.
        /// </summary>
        public class ExtPropDef
        {
            public const string List = "list";
            public const string Bool = "bool";
            public const string TextEditor = "texteditor";
            public const string String = "string";
            public const string ColorPicker = "colorpicker";
            public const string Digital = "digital";
            public const string DateTime = "datetime";
            public const string Date = "date";
        }

        /// <summary>
        /// Patterns for DateTime.ToString and DateTime.ParseExact. The same pattern must be used to
        /// write and to read a value back.
        /// </summary>
        public class CustomFormat
        {
            /// <summary>
            /// A four-digit year, two-digit month and two-digit day with no separators. Strings in
            /// this form sort in date order as plain text.
            /// </summary>
            public const string Date = "yyyyMMdd";
            /// <summary>
            /// Adds a space and a 24-hour time, so the text is always 17 characters (8 + 1 + 8) and
            /// still sorts in time order as plain text.
            /// </summary>
            public const string DateTime = "yyyyMMdd HH:mm:ss";
            /// <summary>
            /// Adds the "tt" designator after a 24-hour hour. Its text comes from the formatting
            /// culture, so ParseExact succeeds only when the input carries the designator of the
            /// culture passed to it.
            /// </summary>
            public const string DateTimeTT = "yyyyMMdd HH:mm:ss tt";
        }

        public class Configuration
        {
            /// <summary>
            /// Only names of configuration entries are held here. System.Configuration is imported
            /// in this file, but no entry is read in it.
            /// </summary>
            public class Keys
            {
                public const string EmailSubjectPrefix = "EmailSubjectPrefix";
                public const string EmailTemplate = "EmailTemplate";
                public const string DefaultKeywords = "DefaultKeywords";
                public const string DefaultDescription = "DefaultDescription";
                public const string Copyright = "Copyright";
            }
        }

        // les variables de session
        public const string Session_ProjectId = "ProjectId";
        /// <summary>
        /// Session entry names share one key space per session, so two constants with the same
        /// value would read and write one entry. All values in this file's session groups are
        /// distinct. The earlier ones are bare words, while the SCORM ones carry "Session_" inside
        /// the value itself.
        /// </summary>
        public const string Session_Project = "Project";
        public const string Session_Community_Project = "Community_Project";

        public const string Session_PMember = "PMember";
        public const string Session_Community_PMember = "Community_PMember";

        public const string Session_Member = "Member";
        public const string Session_MemberId = "MemberId";


        // use by player (SCORM) 
        public const string Session_GuestMode = "GuestMode";
        public const string Session_AuthKey = "AuthKey";
        public const string Session_CurrentScormSession = "CurrentScormSession";
        /// <summary>
        /// "Session_ScormOldTimeSpent" and "Session_ScormPreviousTimeSpent" are separate entries
        /// despite similar names. Updating one leaves the other unchanged.
        /// </summary>
        public const string Session_ScormOldTimeSpent = "Session_ScormOldTimeSpent";

        public const string Session_ScormPreviousTimeSpent = "Session_ScormPreviousTimeSpent";
        public const string Session_ScormLaunchedDate = "Session_ScormLaunchedDate";
        public const string Session_ScormReconnected = "Session_ScormReconnected";

        // variable lié au player (SCORM Connector)
        public const string Session_ScormConnector = "Session_ScormConnector";
        /// <summary>
        /// The SCORM Connector entries use their own "Session_ScormConnector" values, distinct from
        /// "CurrentScormSession" and the other player entries above.
        /// </summary>
        public const string Session_ScormConnectorModule = "Session_ScormConnectorModule";
        public const string Session_ScormConnectorOriginDomain = "Session_ScormConnectorOriginDomain";


        // keys apiauth
        public const string Session_ApiAuth = "Session_ApiAuth";

        // Culture
        public const string Session_Culture = "Session_Culture";

        // Sandbox
        public const string Session_Consumer = "Session_Consumer";

        // Mode liste carte ou ticket
        public const string Session_Search_Display = "Session_Search_Display";

        // Etat du menu de l'administration
        public const string Session_AdminToolsAccess = "Session_Tools_Access";

        // Mise en avant des ressources sur la page de Recommandation.
        public const string Session_Recommendation_Wall = "Session_Recommendation_Wall";

  
        // Session du nombre de resources avec le status Publish - utilisé dans le header du Studio.
        public const string Session_ResourcePagination = "Session_ResourcePagination";
         
        // Session du nombre d'utilisateurs en ligne - utilisé dans le footer.
        public const string Session_NumberConnectedUsers = "Session_NumberConnectedUsers";

        // blacklist IP
        public const string IP_NumberFailedConnexion = "IP_NumberFailedConnexion_{0}";
        /// <summary>
        /// The IP_ keys are templates that give one entry per client: string.Format(IP_BlackListed,
        /// "X") gives "IP_BlackListed_X", and IP_NumberFailedConnexion likewise gives
        /// "IP_NumberFailedConnexion_X".
        /// </summary>
        public const string IP_LastFailedConnexion = "IP_LastFailedConnexion_{0}";
        /// <summary>
        /// This template has no underscore before its placeholder, so the same argument "X" gives
        /// "IP_Error_ListOnMinutesX".
        /// </summary>
        public const string IP_Error_ListOnMinutes = "IP_Error_ListOnMinutes{0}";
        public const string IP_BlackListed = "IP_BlackListed_{0}";
        /// <summary>
        /// Unlike the IP_ templates, this is a plain key with no placeholder, so a session holds
        /// just one such entry.
        /// </summary>
        public const string Session_FailedConenxion = "Session_FailedConnexion";

        // Event type
        public const string EventType_OPEN = "OPEN";
        /// <summary>
        /// EventType_CANCEL stores "CANCELED", not "CANCEL". Compare against the constant, never
        /// against a literal built from its name.
        /// </summary>
        public const string EventType_CANCEL = "CANCELED";
        public const string EventType_REQUEST = "REQUEST";
        /// <summary>
        /// EventType_ACCEPTED and EventRegistrationStatus_ACCEPTED share the value "ACCEPTED". The
        /// string alone does not tell which of the two sets a stored value belongs to.
        /// </summary>
        public const string EventType_ACCEPTED = "ACCEPTED";

        //blackliste mot pour interfaces de communication
        public const string BlackListedIp = "BlackListedIp";


        // Destination_Key
        public const string Destination_EVERYBODY = "E";
        /// <summary>
        /// Destination codes are single uppercase letters. "E", "L" and "G" are distinct, and a new
        /// code must not reuse one of them.
        /// </summary>
        public const string Destination_LIST = "L";
        public const string Destination_GUEST = "G";

        // FEATURE IMAGE
        public const string Image_PREVIEW = "PR_";
        /// <summary>
        /// Image prefixes are joined to a file name: Image_NORMAL + "photo.jpg" gives
        /// "T1_photo.jpg". Image_Module_Section also ends in "_", so its names start
        /// "MODULE_SECTION_".
        /// </summary>
        public const string Image_NORMAL = "T1_";
        public const string Image_BIG = "T2_";
        public const string Image_Module_Section = "MODULE_SECTION_";

        //Used to set the RegistrationStatus of an event registration
        public const string EventRegistrationStatus_PENDING = "PENDING";
        /// <summary>
        /// Registration statuses are uppercase words and are compared as exact strings. NOT_STARTED
        /// keeps its underscore, and CANCELREQ is one word.
        /// </summary>
        public const string EventRegistrationStatus_ACCEPTED = "ACCEPTED";
        public const string EventRegistrationStatus_REFUSED = "REFUSED";
        public const string EventRegistrationStatus_NOT_STARTED = "NOT_STARTED";
        //in case we want to activate the event cancellation process
        public const string EventRegistrationStatus_CANCELREQ = "CANCELREQ";

        //Used to set the target id for the signature sheets
        public const int PMDocument_Target_Admin = -1;

        //Used to get Documents for a session section
        public const string PMDocument_Code_CERTIFICATE_EVENT = "PMDocument_Code_CERTIFICATE_EVENT_";
        /// <summary>
        /// Document code prefixes end in "_" and take an id: PMDocument_Code_CONVENTION + 42 gives
        /// "PMDocument_Code_CONVENTION_42". The event and SPOC certificate prefixes share
        /// "PMDocument_Code_CERTIFICATE_", so a search on that shorter text matches both.
        /// </summary>
        public const string PMDocument_Code_CERTIFICATE_SPOC_SESSION_SECTION = "PMDocument_Code_CERTIFICATE_SPOC_SESSION_SECTION_";
        public const string PMDocument_Code_CONVOCATION_SPOC_SESSION_SECTION = "PMDocument_Code_CONVOCATION_SPOC_SESSION_SECTION_";
        public const string PMDocument_Code_ATTENDANCE_SPOC_SESSION_SECTION = "PMDocument_Code_ATTENDANCE_SPOC_SESSION_SECTION_";
        public const string PMDocument_Code_CONVENTION = "PMDocument_Code_CONVENTION_";
        public const string PMDocument_Code_SIGNATURE_SHEET_SPOC_SESSION_SECTION = "PMDocument_Code_SIGNATURE_SHEET_SPOC_SESSION_SECTION_";
        /// <summary>
        /// This prefix is mixed case after "PMDocument_Code_", unlike the uppercase ones above, and
        /// must be joined exactly as written.
        /// </summary>
        public const string PMDocument_Code_PERSONNAL = "PMDocument_Code_Personnal_";

        // Idea status
        public const string IdeaStatus_COMPLETED = "COMPLETED";

        // CacheManager
        public const string CacheManager_GetCategoryTree = "CachedGetCategoryTree_{0}_{1}_{2}";
        /// <summary>
        /// Cache templates need one string.Format argument for every placeholder index they use, or
        /// a FormatException is thrown. Extra arguments are ignored. For example,
        /// string.Format(CacheManager_Idea, 42) gives "CachedIdea_42", and CacheManager trims the
        /// finished key.
        /// </summary>
        public const string CacheManager_Idea = "CachedIdea_{0}";
        public const string CacheManager_ProjectResources = "CachedProjectResources_{0}";
        public const string CacheManager_ProjectMemberPermissions = "ProjectMemberPermissions_{0}_{1}";
        public const string CacheManager_CachedSearchThemes = "CachedSearchThemes_{0}_{1}_{2}_{3}";
        public const string CacheManager_Idea_Long = "CachedIdeaLong_{0}";
        public const string CacheManager_Tag = "CachedTag_{0}_{1}";
        public const string CacheManager_SpocGetInfo = "CachedSpocGetInfo_{0}";
        public const string CacheManager_SpocBeanGetInfo = "CachedSpocBeanGetInfo_{0}";
        public const string CacheManager_IsPMDesigner = "CachedisPMDesigner_{0}_{1}";
        public const string CacheManager_IdeaExtProp = "CachedIdeaExtProp_{0}_{1}";
        public const string CacheManager_PMember = "CachedPMember_{0}";
        public const string CacheManager_PMember_Long = "CachedPMember_Long_{0}";
        public const string CacheManager_ProjectMemberId = "CacheProjectMemberId_{0}_{1}_{2}";
        public const string CacheManager_Member = "CachedMember_{0}";
        public const string CacheManager_ProjectMember = "CachedProjectMember_{0}_{1}";
        public const string CacheManager_ProjectMember_IsAdmin = "CachedProjectMember_IsAdmin_{1}";
        public const string CacheManager_PMemberManager = "CachedPMemberManager_{0}";
        /// <summary>
        /// This template uses {0} to {4}, so it needs five arguments. Four throw FormatException.
        /// Every argument is part of the key, so changing any one creates a separate entry.
        /// </summary>
        public const string CacheManager_PMemberGetIdeas = "CachedPMemberGetIdeas_{0}_{1}_{2}_{3}_{4}";
        /// <summary>
        /// A boolean argument formats as "True" or "False", so
        /// string.Format(CacheManager_Permission, 1, "ADM", "PRJ", true) gives
        /// "CachedPermission_1_ADM_PRJ_True".
        /// </summary>
        public const string CacheManager_Permission = "CachedPermission_{0}_{1}_{2}_{3}";
        public const string CacheManager_IsPmInstructor = "CachedISPmInstructor_{0}_{1}";
        public const string CacheManager_GetMemberIdFromEmail = "CachedGetMemberIdFromEmail_{0}";
        public const string CacheManager_GetSystemTag = "CachedGetSystemTag_{0}_{1}_{2}";
        public const string CacheManager_ProjectGetInfo = "CachedProjectGetInfo_{0}_{1}";
        public const string CacheManager_CustomControllersFactory = "CustomControllersFactory_{0}";
        public const string CacheManager_Features = "CachedFeatures_{0}";
        public const string CacheManager_HasIdeaAccess = "CacheManager_HasIdeaAccess_{0}_{1}";
        public const string CacheManager_OrganizationProjectMembersWithBelow = "CacheManager_OrganizationProjectMembersWithBelow_{0}";
        public const string Notifications = "CachedNotifications_{0}_{1}_{2}_{3}";
        public const string CacheManager_GetTranslatedTags = "GetTranslatedTags_{0}_{1}_{2}_{3}_{4}";
        public const string CacheManager_GetCategories = "GetCategories_{0}_{1}";
        public const string CacheManager_GetTags = "GetTags_{0}_{1}_{2}";

        
        /// <summary>
        /// The lifetimes below count minutes, while CacheManager takes seconds.
        /// CacheManager_Common_Time (5) becomes 300 seconds, and the ultra long 6000 becomes
        /// 360000, which still fits in an int.
        /// </summary>
        public const string CacheManager_HasAccessWBT = "HasAccesWBT_{0}";
        
        // report
        public const string CacheManager_CachedReport = "CachedReport_{0}";
        // duree de conservation en minutes des elements en cache

        // Very_Short 1 minute
        public const int CacheManager_Common_Very_Short_Time = 1;

        // Short 3 minutes
        public const int CacheManager_Common_Short_Time = 3;

        // moyen => 5 minutes
        public const int CacheManager_Common_Time = 5;

        //20 minutes
        public const int CacheManager_Common_Middle_Time = 20;

        // long!! 1 heure 
        public const int CacheManager_Common_Long_Time = 60;

        // tres long => 10heures
        public const int CacheManager_Common_Very_Long_Time = 600;

        // ultra tres long => 100 heures
        public const int CacheManager_Common_Ultra_Very_Long_Time = 6000;

        // Emplacement du studio
        public const string Destination_Studio_Resources = "RESOURCE-DRAFT-{0}";

        // Emplacement de la corbeille
        public const string Destination_Trash = "ETIPI_TRASH";


        // TraceLog Verb
        public const string TraceLog_Verb_Viewed = "viewed";
        /// <summary>
        /// Verbs are camelCase or lowercase single words, such as "sentToLearn", and each must be
        /// written with the same casing wherever it is compared.
        /// </summary>
        public const string TraceLog_Verb_Searched = "searched";
        public const string TraceLog_Verb_Launched = "launched";
        public const string TraceLog_Verb_Rated = "rated";
        public const string TraceLog_Verb_SentToLearn = "sentToLearn";
        public const string TraceLog_Verb_Downloaded = "downloaded";


        // TraceLog Object Type
        public const string TraceLog_Object_Modality = "modality";
        /// <summary>
        /// Object types are lowercase single words except "ScormConnectorIdea", which is
        /// PascalCase.
        /// </summary>
        public const string TraceLog_Object_Scorm = "scorm";
        public const string TraceLog_Object_Idea = "idea";
        public const string TraceLog_Object_Project = "project";
        public const string TraceLog_Object_Document = "document";
        public const string TraceLog_Object_PMember = "pmember";
        public const string TraceLog_Object_ScormConnectorIdea = "ScormConnectorIdea";

        // MailXML CONSTS
        public const string Mail_XML = "event_registration_cancel_admin_email";


        // Membre label custom
        public const string ETIPI_DIGITAL = "ETIPI_DIGITAL";
        /// <summary>
        /// These labels share the "ETIPI_" prefix and differ only in the uppercase word after it.
        /// </summary>
        public const string ETIPI_PRESENTIAL = "ETIPI_PRESENTIAL";
        public const string ETIPI_BLENDED = "ETIPI_BLENDED";

        // Scorm Status
        //		'C' (completed): Le module a ete completement suivi
        //		'T' (terminated): L'utilisateur a quitte le module pour y revenir ulterieurement
        //		'B' (browsed): Le module a ete consulte sans plus.
        //		'I' (incomplete): Le module a ete partiellement passe
        //		'P' (passed): Le module a ete reussi 
        //		'F' (failed): Le module a ete echoue

        public const string SCORM_STATUS_COMPLETED = "C";
        /// <summary>
        /// Each SCORM status is a single uppercase letter compared as a string. "c" does not equal
        /// "C" under ordinal comparison.
        /// </summary>
        public const string SCORM_STATUS_TERMINATED = "T";
        public const string SCORM_STATUS_BROWSED = "B";
        public const string SCORM_STATUS_INCOMPLETE = "I";
        public const string SCORM_STATUS_PASSED = "P";
        public const string SCORM_STATUS_FAILED = "F";

        /// <summary>
        /// The version is held as the text "1.2", not a number, so it is compared as text.
        /// </summary>
        public const string SCORM_DEFAULT_VERSION = "1.2";

        /// <summary>
        /// Holds only the name of a localized string, "tDeleteErrorDataDependencies". The text
        /// itself is not in this class.
        /// </summary>
        public const string GetLocString_DeleteErrorDataDependencies = "tDeleteErrorDataDependencies";


        // Role for permissions
        public const string PermRoleAdmin = "ADM"; // Administration
        /// <summary>
        /// Role codes are three uppercase letters, distinct within this group.
        /// </summary>
        public const string PermRoleLearnUser = "USR"; // Apprenant
        public const string PermRoleShareUser = "SHA"; // Collaborateur
        public const string PermRoleTut = "TUT"; // Tuteur
        public const string PermRoleABR = "ABR"; // ABR
        public const string PermRoleTrainingManager = "TMN"; // User

        // Object permission
        public const string PermObjectProject = "PRJ";
        /// <summary>
        /// Object codes are three uppercase letters and unique within this group, with no overlap
        /// with the role or action codes. A new object must take a code not used here.
        /// </summary>
        public const string PermObjectEvent = "EVT";
        public const string PermObjectSpoc = "SPO";
        public const string PermObjectPlannification = "EMP";
        public const string PermObjectArticle = "ART";
        public const string PermObjectMessage = "MES";
        public const string PermObjectStream = "SME";
        public const string PermObjectIdea = "IDE";
        public const string PermObjectComment = "COM";
        public const string PermObjectMember = "MBR";
        public const string PermObjectFile = "FIL";
        public const string PermObjectTheme = "THM";
        public const string PermObjectTag = "TAG";
        public const string PermObjectModality = "MOD";
        public const string PermObjectCompetencies = "CMP";
        public const string PermObjectExtendedProperties = "EDP";
        public const string PermObjectPortalParametres = "PRT";
        public const string PermObjectReportAcces = "RPA";
        public const string PermObjectMemberGroup = "MBG";
        public const string PermObjectOrganization = "ORG";
        public const string PermObjectProfilPermission = "PRP";
        public const string PermObjectSendEmailFirstConnexion = "EFC";
        public const string PermObjectCallProject = "SCP";
        public const string PermObjectGoodPractice = "SGP";
        public const string PermObjectDuplicateResource = "DRS";
        public const string PermObjectStudio = "ACS";
        public const string PermObjectScormTheque = "AST";
        public const string PermObjectExportResourceToScorm = "ERS";
        public const string PermObjectSendToLearningPortal = "SLP";
        public const string PermObjectSession = "SES";
        public const string PermObjectNewsletters = "NWL";
        public const string PermObjectPlanAnimation = "PLA";
        public const string PermObjectBadge = "BAD";
        public const string PermObjectExperiencePoints = "EXP";
        public const string PermObjectCommunity = "CMU";
        public const string PermObjectBooks = "BOK";
        public const string PermObjectCommentCollaborateur = "CMC";

        // Action permission
        public const string PermActionXML = "XML";
        /// <summary>
        /// Action codes are three uppercase letters and unique within this group. A new action must
        /// take a code not used by any action or object here.
        /// </summary>
        public const string PermActionStatus = "STU";
        public const string PermActionEdit = "EDT";
        public const string PermActionCloseAsDuplicated = "CAD";
        public const string PermActionEmail = "EML";
        public const string PermActionCreate = "NEW";
        public const string PermActionReport = "RPT";
        public const string PermActionList = "LST";
        public const string PermActionAddTagToAnotherResource = "ATG";
        public const string PermActionVote = "VOT";
        public const string PermActionNotification = "NOT";
        public const string PermActionFire = "FIR";
        public const string PermActionHighlight = "HLI";
        public const string PermActionManageInvitation = "MGI";
        public const string PermActionPermission = "PRM";
        public const string PermActionDelete = "DEL";
        public const string PermActionAddSurvey = "SRV";
        public const string PermActionDeleteTagToAnotherResource = "RTG";
        public const string PermActionSendPrivateMessage = "PRV";
        public const string PermActionRevision = "REV";
        public const string PermActionInvitation = "INV";
        public const string PermActionHTML = "HTM";
        public const string PermActionAssign = "ASG";
        public const string PermActionManage = "MNG";
        public const string PermActionDepose = "DPS";
        public const string PermActionManageInscription = "MIN";

    }
}
