/*
 * Exposes every setting of the portal as a static member of one class. Fixed URL fragments and
 * file names are constants; everything else is a read-only property whose getter looks up a key in
 * the application settings on each access and falls back to a built-in default. Five typed readers
 * near the end do all the lookups: the int, double and decimal readers parse and swallow any
 * failure, the string reader returns the raw text, and the bool reader uses TryParse. Several
 * defaults are built from other properties, such as the disk folders from FILER_PATH and many
 * absolute links from DOMAIN or WBTPORTAL_WBTROOT, so changing one key moves all of them. Nothing
 * is cached here and reading a property has no side effects, so properties may be read in any
 * order.
 */
using System;
using HtmlAgilityPack;
using System.Web.UI.HtmlControls;

namespace kernel
{
/// <summary>
/// The class has no instance fields, so a serialized instance carries no settings. Every value is
/// reached through the type itself and is re-read from configuration on each access.
/// </summary>
[Serializable]
public class CfgVar
{
    /// <summary>
    /// Unlike the route constants below, these three are static fields, so callers read them at run
    /// time instead of having the literal copied into their own assemblies at compile time. Each
    /// ends with 'token=', so the token text can be appended directly to complete the query.
    /// </summary>
    public static string SIGN_SESSION_PATH = "/Presentation/Signature/SignSession?token=";
    public static string SIGN_SESSION_LIVE_PATH = "/Presentation/Signature/LiveSignature?token=";
    public static string SIGN_DOCUMENT_PATH = "/Presentation/Signature/SignDocument?token=";

    /// <summary>
    /// chemins d'accès dans le repertoire
    /// </summary>
    public const string PROFILE_PATH = "/presentation/profil/index/";
    /// <summary>
    /// Route fragments kept as const: any assembly that references one embeds the literal when it
    /// is compiled, so an edit here reaches other assemblies only after they are rebuilt. These
    /// cannot be overridden from the application settings, unlike the properties further down.
    /// </summary>
    public const string IDEA_PATH = "/idea/";
    public const string TAG_PATH = "/tag/";
    public const string DOC_PATH = "/document/";
    /// <summary>
    /// PEOPLE_PATH and MEMBER_PATH hold the same text, and PROFILE_URL's default ends with the same
    /// segment. Each is written separately, so changing one leaves the others as they are.
    /// </summary>
    public const string PEOPLE_PATH = "/member/";
    public const string PROJECT_PATH = "/project/";
    public const string DASHBOARD_PATH = "/dashboard/";
    public const string LANDINGPAGE_PATH = "/landingPage/";
    public const string MESSAGE_PATH = "/message/";
    public const string REGISTER_PATH = "/register/";
    public const string WIZARD_PATH = "/wizard/";
    public const string WIDGET_PATH = "/widgets/";
    public const string DEMO_PATH = "/demo/";
    public const string LOGO_PATH = "/logos/";
    public const string FEED_PATH = "/syndfeed/";
    public const string LOGOUT_PATH = "/logout/";
    public const string ERROR_PATH = "/error/";
    public const string ERROR_PAGE_PATH = "/errorpages/";
    public const string THUMBNAIL_PATH = "/thumbnails/";
    public const string AVATAR_PATH = "/avatars/";
    public const string REPORT_PATH = "/reports/";
    public const string ARTICLE_PATH = "/article/";
    public const string AGREEMENT_PATH = "/agreement/";
    public const string HELP_PATH = "/help/";
    public const string INVITATION_PATH = "/invitation/";
    public const string EVENT_PATH = "/event/";
    public const string STREAM_PATH = "/stream/";
    public const string WBTPORTAL_PATH = "/wbtportal/";
    public const string SPOC_PATH = "/spoc/";
    public const string SPOCBO_PATH = "/spoc_bo/";
    public const string QUIZ_PATH = "/evaluation/";
    public const string SPOCMEDIA_PATH = "/spoc_media/";
    public const string COMPETENCIES_PATH = "/competencies/";
    public const string TEMPFILE_PATH = "/temp/";
    /// <summary>
    /// This is a web route with forward slashes; the disk folder with a similar name is
    /// DOC_STORAGE_TEMPDIR, which is built from FILER_PATH with backslashes.
    /// </summary>
    public const string STORAGETEMP_PATH = "/storage/temp/";
    public const string PLANNING_PATH = "/planning/";
    public const string SCORM_MODULE_PATH = "/scorm/modules/";
    public const string SCORM_CONNECTOR_PATH = "/scorm/scormConnector/";
    public const string XML_PATH = "/xml/";
    public const string COMMUNITY_PATH = "/socialcommunity/";
    public const string IMAGES_PATH = "/images/";
    public const string MVC_IMAGES_PATH = "/Content/img/";
    /// <summary>
    /// The skin folder name 'Custom' is written into this constant and is also the default of
    /// DEFAULT_SKIN. Setting DefaultSkin to another value does not move this path.
    /// </summary>
    public const string ATTACHMENT_ICON = "/skin/Custom/img/";
    public const string FORBIDDEN_PATH = "/forbidden/";
    public const string ATTACHEDDOC_PATH = "/attacheddoc/";
    public const string MEDIA_PATH = "/medias/";
    public const string STUDIO_MEDIA_PATH = "/media/";
    public const string CALLFORPROJECT_PATH = "/callforproject/";
    public const string ADMIN_PATH = "/admin/";
    public const string PASSWORD_PATH = "/password/";
    public const string MEMBER_PATH = "/member/";
    public const string WBT_PORTAL_LOGIN_PATH = "/wbtportallogin/";
    public const string STUDIO_PATH = "/studio/";
    public const string STUDIO_RESOURCES_PATH = "/studio/resources/";
    public const string SOCLE_JAVASCRIPT_PATH = "/SocleContent/Javascript/";
    public const string SOCLE_MVC_JAVASCRIPT_PATH = "/Content/Js/";
    public const string SOCLE_CSS_PATH = "/SocleContent/Css/";
    public const string SOCLE_VIEW_PATH = "/SocleViews/";
    public const string DEFAULT_THUMBNAIL = "/Images/thumbnails/T1_default.jpg";
    public const string DEFAULT_BADGE = "/Images/badge/default.png";

    public const string DEFAULT_MODULE_SECTION_THUMBNAIL = "/Images/thumbnails/MODULE_SECTION_default.jpg";
    public const string DEFAULT_AVATAR = "/content/img/avatar_user.png";
    public const string DEFAULT_PROFIL = "/Content/img/profil/default.png";    
    public const string AREA_BACKOFFICE_PATH = "/BackOffice/";
    public const string AREA_PRESENTATION_PATH = "/Presentation/";
    public const string AREA_STUDIO_PATH = "/Studio/";
    public const string AREA_COMMUNITY_PATH = "/Community/";
    public const string RESOURCE_PATH = "/Presentation/Resource/index/";
    public const string THEME_PATH = "/Presentation/Theme/index/";
    public const string THEMES_PATH = "/Presentation/Themes/index/";
    /// <summary>
    /// VERB and OBJECTYPE pack their entries into one comma-separated string with no spaces, so
    /// splitting on a comma gives clean words. The entries are not sorted.
    /// </summary>
    public const string VERB = "searched,bookmarked,commented,viewed,deleted,posted,rated,downloaded,posted,unregistered,registered,completed,assigned,started,updated,launched,recommended";
    public const string OBJECTYPE = "project,document,article,idea,message,pmember,streammessage";
    /// <summary>
    /// The file name mentions 420x250, the same size as the ILLUSTRATION_WIDTH_SMALL and
    /// ILLUSTRATION_HEIGHT_SMALL defaults.
    /// </summary>
    public const string DEFAULT_ARTICLE_IMAGE = "/Images/thumbnails/edito_default_420x250.jpg";
    /// <summary>
    /// Network-share paths written with doubled backslashes in a regular string literal. Being
    /// constants, they cannot be changed through configuration, unlike LOG_STORAGE_PATH and
    /// BACKUP_STORAGE_PATH, which follow FILER_PATH.
    /// </summary>
    public const string SQLBUP_PATH = "\\\\fs1-n01\\stor1wc1dfw1\\386200\\www.platform.example\\sqlbup\\";
    public const string LOG_PATH = "\\\\fs1-n01\\stor1wc1dfw1\\386200\\beta.platform.example\\logs\\";
    /// <summary>
    /// Both prefixes end with an underscore, so a suffix appended to them stays visibly separate
    /// from the prefix text.
    /// </summary>
    public const string STUDIO_PREFIX_TARGETPATH = "STUDIOTARGETPATH_";
    public const string STUDIO_PREFIX_ILLUSTRATIONPATH = "STUDIOILLUSTRATIONPATH_";
    /// <summary>
    /// Unlike the other route constants, this one has no leading slash, so it is relative to
    /// whatever base it is joined to.
    /// </summary>
    public const string EVALUATION_RESPONSE_ACTION = "Presentation/EvaluationResponse/Response/";

    /// <summary>
    /// Every property from here on reads its key on each access through one of the typed
    /// GetSettingValue readers at the end of the class; nothing is stored between calls. LOGIN_PATH
    /// is also the default of TIMEOUT_URL, so changing LoginPath moves that redirect too.
    /// </summary>
    public static string LOGIN_PATH
    {
        get { return GetSettingValue_string("LoginPath", "/login/"); }
    }
    
    /// <summary>
    /// The default './' is a relative folder. When it is used as a file path, it resolves against
    /// the current directory of the process, not the site root.
    /// </summary>
    public static string SITEMAP_OUTPUT_FOLDER
    {
        get { return GetSettingValue_string("SiteMapOutputFolder", "./"); }
    }

    /// <summary>
    /// Entries in the default carry a leading dot and are separated by a vertical bar, the same
    /// separator used by the sitemap pattern lists below. A configured value keeps working the same
    /// way only if it keeps that form.
    /// </summary>
    public static string SITEMAP_EXCLUDED_EXTENTIONS
    {
        get { return GetSettingValue_string("SiteMapExcludedExtentions", ".jpg|.jpeg|.bmp|.png|.mp3|.mp4"); }
    }

    /// <summary>
    /// This value goes through int.Parse, so a value such as '1e4' is rejected and the default of
    /// 10000 comes back.
    /// </summary>
    public static int SITEMAP_MAX_VALUE
    {
        get { return GetSettingValue_int("SiteMapMaxValue", 10000); }
    }

    public static string SITEMAP_EXCLUDED_PATERNS
    {
        get { return GetSettingValue_string("SiteMapExcludedPaterns", "login?u=|simplepage"); }
    }

    /// <summary>
    /// The sitemap priorities come in tiers: top (1.00) for this pattern list, medium (0.80) for
    /// 'themes', low (0.70) for 'resource', and a lower value (0.50) that has no pattern list of
    /// its own.
    /// </summary>
    public static string SITEMAP_TOP_PRIORITY_PATERNS
    {
        get { return GetSettingValue_string("SiteMapTopPriorityPaterns", "presentation/dashboard|presentation/search|login|register"); }
    }

    public static decimal SITEMAP_TOP_PRIORITY_VALUE
    {
        // This value is parsed with decimal.Parse under the current culture. Under a culture whose
        // decimal separator is a comma, a configured '0.8' is rejected and the default returns.
        // Under en-US, a configured '0,8' is read with the comma as a group separator and yields
        // 8.
        get { return GetSettingValue_decimal("SiteMapTopPriorityValue", 1.00m); }
    }

    public static string SITEMAP_MEDIUM_PRIORITY_PATERNS
    {
        get { return GetSettingValue_string("SiteMapMediumPriorityPaterns", "themes"); }
    }

    public static decimal SITEMAP_MEDIUM_PRIORITY_VALUE
    {
        get { return GetSettingValue_decimal("SiteMapMediumPriorityValue", 0.80m); }
    }

    public static string SITEMAP_LOW_PRIORITY_PATERNS
    {
        get { return GetSettingValue_string("SiteMapLowPriorityPaterns", "resource"); }
    }

    public static decimal SITEMAP_LOW_PRIORITY_VALUE
    {
        get { return GetSettingValue_decimal("SiteMapLowPriorityValue", 0.70m); }
    }

    public static decimal SITEMAP_LOWER_PRIORITY_VALUE
    {
        get { return GetSettingValue_decimal("SiteMapLowerPriorityValue", 0.50m); }
    }

    public static string SITEMAP_ROOT_DOMAIN
    {
        // This reads a separate key from Domain, although both defaults are the same text, so
        // changing the site domain means setting both keys.
        get { return GetSettingValue_string("SiteMapRootDomain", "http://beta.platform.example/"); }
    }

    /// <summary>
    /// approvingEmail
    /// </summary>
    public static string POSTMASTER_EMAIL
    {
        get { return GetSettingValue_string("PostmasterEmail", "postmaster@platform.example"); }
    }

    public static string POSTMASTER_NAME
    {
        get { return GetSettingValue_string("PostmasterName", "platform"); }
    }

    public static string EMP_POSTMASTER_NAME
    {
        get { return GetSettingValue_string("EMP_POSTMASTER_NAME", "platform"); }
    }
   
    /// <summary>
    /// Elmah email
    /// </summary>
    public static string ELMAH_EMAIL
    {
        get { return GetSettingValue_string("ElmahEmail", "elmah@platform.example"); }
    }

    public static string ELMAH_EMAIL_NAME
    {
        get { return GetSettingValue_string("ElmahName", "Elmah"); }
    }

    /// <summary>
    /// Credentials here and further down are plain strings from the application settings. This
    /// class does not decrypt or transform them, and a missing key returns the built-in literal.
    /// </summary>
    public static string ELMAH_EMAIL_PASSWORD
    {
        get { return GetSettingValue_string("ElmahPassword", "<ELMAH_PASSWORD>"); }
    }
        
    /// <summary>
    /// The POP3 settings describe one catch-all mailbox: the server, user name and password, plus
    /// the domain text kept in POP3_CATCHALL_EXTENSION.
    /// </summary>
    public static string POP3_CATCHALL_EXTENSION
    {
        get { return GetSettingValue_string("Pop3CatchAllExtension", "platform.example"); }
    }
    
    public static string POP3_CATCHALL_USERNAME
    {
        get { return GetSettingValue_string("Pop3CatchAllUserName", "incoming@platform.example"); }
    }

    public static string POP3_CATCHALL_PASSWORD
    {
        get { return GetSettingValue_string("Pop3CatchAllPassword", "<POP3_PASSWORD>"); }
    }

    public static string POP3_SERVER
    {
        get { return GetSettingValue_string("Pop3Server", "mail.platform.example"); }
    }

    public static string MAIL_SMTP_HOST
    {
        get { return GetSettingValue_string("SmtpHost", "mail.platform.example"); }
    }

    /// <summary>
    /// The port is returned as text rather than through GetSettingValue_int, so a non-numeric value
    /// reaches the caller unchanged instead of falling back to the default.
    /// </summary>
    public static string MAIL_SMTP_PORT
    {
        get { return GetSettingValue_string("SmtpPort", "587"); }
    }

    public static string MAIL_SMTP_USERNAME
    {
        get { return GetSettingValue_string("SmtpUserName", "postmaster@platform.example"); }
    }

    public static string MAIL_SMTP_PASSWORD
    {
        get { return GetSettingValue_string("SmtpPassword", ""); }
    }

    public static string MAIL_SMTP_DEFAULT_REPLY_TO
    {
        get { return GetSettingValue_string("SmtpReplyTo", ""); }
    }

    /// <summary>
    /// Boolean settings go through bool.TryParse, which accepts only 'true' or 'false' in any
    /// letter case. Any other text, such as '1' or 'yes', yields false rather than this default of
    /// true.
    /// </summary>
    public static bool MAIL_ELMAH_ENABLED
    {
        get { return GetSettingValue_bool("MAIL_ELMAH_ENABLED", true); }
    }

    public static string MAIL_ELMAH_TO
    {
        get { return GetSettingValue_string("MailElmahTo", "support_dev@platform.example"); }
    }

    public static string MAIL_LOG_TO
    {
        get { return GetSettingValue_string("LogMail", "support_dev@platform.example"); }
    }

    /// <summary>
    /// An unreadable value such as 'on' also gives false, the same as the default here.
    /// </summary>
    public static bool SEND_EMAIL_JALTAREL_ONLY
    {
        get { return GetSettingValue_bool("SEND_EMAIL_JALTAREL_ONLY", false); }
    }

	/// <summary>
    /// email testeur forcé
    /// </summary>
    public static string SEND_EMAIL_FORCE_JALTAREL
    {
        get { return GetSettingValue_string("SEND_EMAIL_FORCE_JALTAREL", ""); }
    }

    /// <summary>
    /// email utilisé en admin
    /// </summary>
    public static string ADMIN_EMAIL_ADDRESS
    {
        get { return GetSettingValue_string("adminEmailAdress", "admin@platform.example"); }
    }

    public static string EMAIL_SCORM_IMPORT_FAILED_ADDRESS
    {
        get { return GetSettingValue_string("EMAIL_SCORM_IMPORT_FAILED_ADDRESS", ""); }
    }

    public static string AdminEmailImportOrganisation
    {
        get { return GetSettingValue_string("EmailAdmin", "support_dev@platform.example"); }
    }

    public static string CommentEmailNotificationEmailList
    {
        get { return GetSettingValue_string("CommentEmailNotificationEmailList", ""); }
    }

    /// <summary>
    /// The template getters that follow return bare file names with no folder part. EMAIL_FOLDER
    /// holds the folder separately and is written with backslashes, unlike the '/xml/' route in
    /// XML_PATH.
    /// </summary>
    public static string EMAIL_FOLDER
    {
        get { return GetSettingValue_string("EmailFolder", "\\xml\\"); }
    }

    public static string EMAIL_RESETPASSWORD_REQUEST
    {
        get { return GetSettingValue_string("EMAIL_RESETPASSWORD_REQUEST", "password_member_reset.xml"); }
    }

    public static string POST_ACTIVATION_EMAIL
    {
        get { return GetSettingValue_string("PostActivationEmail", "Postactivation_email.xml"); }
    }

    public static string EMAIL_SHARE_ACCOUNT_ENABLED
    {
        get { return GetSettingValue_string("EMAIL_SHARE_ACCOUNT_ENABLED", "share_account_enabled_email.xml"); }
    }

    public static string EMAIL_CO_AUTHOR_ADDED
    {
        get { return GetSettingValue_string("EMAIL_CO_AUTHOR_ADDED", "co_author_added_email.xml"); }
    }

    public static string EMAIL_RECOMMENDATION
    {
        get { return GetSettingValue_string("EMAIL_RECOMMENDATION", "recommendation_email.xml"); }
    }

    public static string EMAIL_REFERENT
    {
        get { return GetSettingValue_string("EMAIL_REFERENT", "referent_thematic.xml"); }
    }

    public static string EMAIL_REFERENT_BOOK
    {
        get { return GetSettingValue_string("EMAIL_REFERENT_BOOK", "referent_book.xml"); }
    }

    public static string EMAIL_REFERENT_ONDELETE
    {
        get { return GetSettingValue_string("EMAIL_REFERENT_ONDELETE", "referent_thematic_delete.xml"); }
    }

    public static string EMAIL_INSTRUCTOR_ADDED
    {
        get { return GetSettingValue_string("EMAIL_INSTRUCTOR_ADDED", "event_instructor_registration.xml"); }
    }

    public static string EMAIL_SCORM_IMPORT_FAILED
    {
        get { return GetSettingValue_string("EMAIL_SCORM_IMPORT_FAILED", "scorm_import_failed.xml"); }
    }

    public static string EMAIL_SWITCH_AUTHOR
    {
        get { return GetSettingValue_string("EMAIL_SWITCH_AUTHOR", "switch_author.xml"); }
    }

    public static string CommentEmailNotificationXml
    {
        get { return GetSettingValue_string("CommentEmailNotificationXml", "CommentEmailNotification.xml"); }
    }

    /// <summary>
    /// These four cancellation templates cover request, validate and refuse messages addressed to
    /// the caller, plus a request addressed to the admin. Each default file name repeats the
    /// wording of its key in lower case.
    /// </summary>
    public static string EMAIL_CALLER_REQUESTCANCELLATION_EVENTREGISTRATION
    {
        get { return GetSettingValue_string("EMAIL_CALLER_REQUESTCANCELLATION_EVENTREGISTRATION", "caller_request_cancellation_event_registration.xml"); }
    }

    public static string EMAIL_CALLER_VALIDATECANCELLATION_EVENTREGISTRATION
    {
        get { return GetSettingValue_string("EMAIL_CALLER_VALIDATECANCELLATION_EVENTREGISTRATION", "caller_validate_cancellation_event_registration.xml"); }
    }

    public static string EMAIL_CALLER_REFUSECANCELLATION_EVENTREGISTRATION
    {
        get { return GetSettingValue_string("EMAIL_CALLER_REFUSECANCELLATION_EVENTREGISTRATION", "caller_refuse_cancellation_event_registration.xml"); }
    }

    public static string EMAIL_ADMIN_REQUESTCANCELLATION_EVENTREGISTRATION
    {
        get { return GetSettingValue_string("EMAIL_ADMIN_REQUESTCANCELLATION_EVENTREGISTRATION", "admin_request_cancellation_event_registration.xml"); }
    }

    /// <summary>
    /// This is read as an int, not a bool, so it takes numeric values such as 0 or 1. Text such as
    /// 'true' fails int.Parse and returns 0.
    /// </summary>
    public static int EVENT_EMAIL_NOTIFICATION_ADMIN
    {
        get { return GetSettingValue_int("EventEmailNotificationAdmin", 0); }
    }

    public static string EVENT_EMAIL_NOTIFICATION_ADMIN_EMAIL
    {
        get { return GetSettingValue_string("EventEmailNotificationAdminEmail", "bugz@platform.example"); }
    }

    public static int EVENT_EMAIL_NOTIFICATION_MEMBER
    {
        get { return GetSettingValue_int("EventEmailNotificationMember", 0); }
    }

    /// <summary>
    /// Each admin and member body file comes as a plain and an _UNLIMITEDTIME pair whose defaults
    /// differ only by the '_unlimitedtime' suffix. Every key is independent, so overriding one file
    /// leaves its twin on the default name.
    /// </summary>
    public static string EVENT_EMAIL_NOTIFICATION_ADMIN_BODYFILE_REQUEST
    {
        get { return GetSettingValue_string("EventEmailNotificationAdminBodyFileRequest", "event_registration_request_admin_email.xml"); }
    }

    public static string EVENT_EMAIL_NOTIFICATION_ADMIN_BODYFILE_REQUEST_UNLIMITEDTIME
    {
        get { return GetSettingValue_string("EventEmailNotificationAdminBodyFileRequestUnlimitedTime", "event_registration_request_admin_email_unlimitedtime.xml"); }
    }

    public static string EVENT_EMAIL_NOTIFICATION_ADMIN_BODYFILE_CANCEL
    {
        get { return GetSettingValue_string("EventEmailNotificationAdminBodyFileCancel", "event_registration_cancel_admin_email.xml"); }
    }

    public static string EVENT_EMAIL_NOTIFICATION_ADMIN_BODYFILE_REFUSED
    {
        get { return GetSettingValue_string("EventEmailNotificationAdminBodyFileRefused", "event_registration_refused_admin_email.xml"); }
    }

    public static string EVENT_EMAIL_NOTIFICATION_ADMIN_BODYFILE_CANCEL_UNLIMITEDTIME
    {
        get { return GetSettingValue_string("EventEmailNotificationAdminBodyFileCancelUnlimitedTime", "event_registration_cancel_admin_email_unlimitedtime.xml"); }
    }

    public static string EVENT_EMAIL_NOTIFICATION_ADMIN_BODYFILE_REFUSED_UNLIMITEDTIME
    {
        get { return GetSettingValue_string("EventEmailNotificationAdminBodyFileRefusedUnlimitedTime", "event_registration_refused_admin_email_unlimitedtime.xml"); }
    }

    public static string EVENT_EMAIL_NOTIFICATION_MEMBER_BODYFILE_REQUEST
    {
        get { return GetSettingValue_string("EventEmailNotificationMemberBodyFileRequest", "event_registration_request_member_email.xml"); }
    }

    public static string EVENT_EMAIL_NOTIFICATION_MEMBER_BODYFILE_REQUEST_UNLIMITEDTIME
    {
        get { return GetSettingValue_string("EventEmailNotificationMemberBodyFileRequestUnlimitedTime", "event_registration_request_member_email_unlimitedtime.xml"); }
    }

    public static string EVENT_EMAIL_NOTIFICATION_MEMBER_BODYFILE_CANCEL
    {
        get { return GetSettingValue_string("EventEmailNotificationMemberBodyFileCancel", "event_registration_cancel_member_email.xml"); }
    }

    public static string EVENT_EMAIL_NOTIFICATION_MEMBER_BODYFILE_CANCEL_UNLIMITEDTIME
    {
        get { return GetSettingValue_string("EventEmailNotificationMemberBodyFileCancelUnlimitedTime", "event_registration_cancel_member_email_unlimitedtime.xml"); }
    }

    public static string EVENT_EMAIL_NOTIFICATION_MEMBER_BODYFILE_VALIDATE
    {
        get { return GetSettingValue_string("EventEmailNotificationMemberBodyFileValidate", "event_registration_validate_member_email.xml"); }
    }

    public static string EVENT_EMAIL_NOTIFICATION_MEMBER_BODYFILE_REFUSED
    {
        get { return GetSettingValue_string("EventEmailNotificationMemberBodyFileRefused", "event_registration_refused_member_email.xml"); }
    }

    public static string EVENT_EMAIL_NOTIFICATION_MEMBER_BODYFILE_VALIDATE_UNLIMITEDTIME
    {
        get { return GetSettingValue_string("EventEmailNotificationMemberBodyFileValidateUnlimitedTime", "event_registration_validate_member_email_unlimitedtime.xml"); }
    }

    public static string EVENT_EMAIL_NOTIFICATION_MEMBER_BODYFILE_REFUSED_UNLIMITEDTIME
    {
        get { return GetSettingValue_string("EventEmailNotificationMemberBodyFileRefusedUnlimitedTime", "event_registration_refused_member_email_unlimitedtime.xml"); }
    }

    /// <summary>
    /// The convocation, convention and attendance templates each read their own key and default to
    /// a file name in the same folder-less form as the other templates.
    /// </summary>
    public static string EVENT_EMAIL_CONVOCATION
    {
        get { return GetSettingValue_string("EventEmailConvocation", "event_convocation_email.xml"); }
    }

    public static string EVENT_EMAIL_CONVENTION
    {
        get { return GetSettingValue_string("EventEmailConvention", "event_convention_email.xml"); }
    }

    public static string EVENT_EMAIL_ATTENDANCE
    {
        get { return GetSettingValue_string("EventEmailAttendance", "event_attendance_email.xml"); }
    }

    public static string MISSION_EMAIL_NOTIFICATION_MEMBER_BODYFILE_REQUEST
    {
        get { return GetSettingValue_string("MissionEmailNotificationMemberBodyFileRequest", "mission_registration_trainee_email.xml"); }
    }

    public static string ACTIVATION_CODE_EMAIL_NOTIFICATION
    {
        get { return GetSettingValue_string("ActivationCodeEmailNotification", "activation_code_email_notification.xml"); }
    }

    public static string ACTIVATION_EMAIL
    {
        get { return GetSettingValue_string("ActivationEmail", "activation_email.xml"); }
    }

    public static string CREATION_EMAIL
    {
        get { return GetSettingValue_string("CreationEmail", "creation_email.xml"); }
    }

    public static string ACTIVATION_EMAIL_ADMIN_REQUEST
    {
        get { return GetSettingValue_string("ActivationEmailAdminRequest", "activation_email_admin.xml"); }
    }

    public static string CONVENTION_SIGNATURE
    {
        get { return GetSettingValue_string("ConventionSignature", ""); }
    }

    public static string CONTACT_FORM_EMAIL
    {
        get { return GetSettingValue_string("ContactForm", "contact_form_email.xml"); }
    }

    public static bool EMAIL_SSL_ENABLED
    {
        get { return GetSettingValue_bool("EMAIL_SSL_ENABLED", false); }
    }

    /// <summary>
    /// This defaults to true, but because unreadable text reads as false, a misspelt value in
    /// httpsEnabled switches the setting off instead of keeping the default.
    /// </summary>
    public static bool HTTPS_ENABLED
    {
        get
        {
            return GetSettingValue_bool("httpsEnabled", true);
        }
    }

    /// <summary>
    /// COMMUNITY_PROJECTID, DEFAULT_PROJECTID and SHARE_PROJECTID default to 3, 1 and 2. They are
    /// three distinct ids read from three separate keys.
    /// </summary>
    public static int COMMUNITY_PROJECTID
    {
        get
        {
            return GetSettingValue_int("CommunityProjectId", 3);
        }
    }

    public static int SPOC_BEAN_HIDDEN_LIST
    {
        get
        {
            return GetSettingValue_int("SPOCHiddenListId", 110);
        }
    }

    public static string SHARE_PATH
    {
        get
        {
            return GetSettingValue_string("SharePath", "http://localhost/");
        }
    }

    public static string SPOC_SYS_TAG
    {
        get
        {
            return GetSettingValue_string("SPOCSysTag", "JALTAREL_SPOC");
        }
    }

    public static int DASHBOARD_IDEATAGCOUNT
    {
        get
        {
            return GetSettingValue_int("DashboardIdeaTagCount", 3);
        }
    }

    public static int PERSISTENTAUTH
	{
	    get
	    {
	        return GetSettingValue_int("PersistentAuth", 0);
	    }
	}

    public static int IDEA_ACTIVITY_NUMBER
    {
        get
        {
            return GetSettingValue_int("IdeaActivityNumber",10);
        }
    }

    public static int IDEA_SHARE_ACTIVITY_NUMBER
    {
        get
        {
            return GetSettingValue_int("IDEA_SHARE_ACTIVITY_NUMBER", 30);
        }
    }

    public static int IDEA_WALL_NUMBER
    {
        get
        {
            return GetSettingValue_int("IdeaActivityNumber", 10);
        }
    }

    public static int IDEA_CALLTOTENDER_WIDGET_NUMBER
    {
        get
        {
            return GetSettingValue_int("ZENMEVEX_NUMBER_CALL_FOR_PROJECT_WIDGET", 3);
        }
    }

    public static int IDEA_ATTACHEDDOC_WIDGET_NUMBER
    {
        get
        {
            return GetSettingValue_int("ZENMEVEX_NUMBER_DOCUMENT_WIDGET", 3);
        }
    }

    /// <summary>
    /// This defaults to true. An absent key keeps it on, while 'false' in any case, or any other
    /// text TryParse rejects, switches it off.
    /// </summary>
    public static bool CACHE_ENABLED
    {
        get
        {
            return GetSettingValue_bool("CacheEnabled", true);
        }
    }

    public static bool TEXT_TUTOIEMENT
    {
        get
        {
            return GetSettingValue_bool("Tutoiement", false);
        }
    }

    public static int IDEA_RELATEDIDEACOUNT
    {
        get
        {
            return GetSettingValue_int("IdeaRelatedIdeaCount", 10);
        }
    }

    /// <summary>
    /// Paging defaults are 10 for ideas, 20 for members, 10 for messages and 12 for both resource
    /// lists. Each reads its own key, so they can be changed one at a time.
    /// </summary>
    public static int IDEA_PERPAGE_DEFAULT
    {
        get
        {
            return GetSettingValue_int("IdeaPerPageDefault", 10);
        }
    }

    public static int RESOURCE_PERPAGE_AUTHOR
    {
        get
        {
            return GetSettingValue_int("RESOURCE_PERPAGE_AUTHOR", 12);
        }
    }

    public static int DEFAULT_RESOURCE_PERPAGE
    {
        get
        {
            return GetSettingValue_int("DEFAULT_RESOURCE_PERPAGE", 12);
        }
    }

    public static int MEMBER_PERPAGE_DEFAULT
    {
        get
        {
            return GetSettingValue_int("MemberPerPageDefault", 20);
        }
    }
	
	public static int MESSAGE_PERPAGE_DEFAULT
    {
        get
        {
            return GetSettingValue_int("MessagePerPageDefault", 10);
        }
    }

    /// <summary>
    /// The item count is read as an int; a value with a decimal point, such as '50.0', fails
    /// int.Parse and returns 50.
    /// </summary>
    public static int SYNDICATION_ITEM_COUNT
    {
        get
        {
            return GetSettingValue_int("SyndicationItemCount", 50);
        }
    }
	
	/// <summary>
	/// The default is the current LOGIN_PATH value. With no TimeOutUrl key and LoginPath set to
	/// '/signin/', this returns '/signin/'; with neither key, it returns '/login/'.
	/// </summary>
	public static string TIMEOUT_URL
    {
        get
        {
            return GetSettingValue_string("TimeOutUrl", LOGIN_PATH);
        }
    }

    public static int GUESTMODE_ISALLOWED
    {
        get
        {
            return GetSettingValue_int("GuestMode_IsAllowed", 0);
        }
    }

    /// <summary>
    /// Only the exact value 1 enables guest mode: 0 and 2 both give false, and a non-numeric
    /// GuestMode_IsAllowed falls back to 0 and so to false.
    /// </summary>
    public static bool GUESTMODE_ENABLE
    {
        get
        {
            return GUESTMODE_ISALLOWED == 1;
        }
    }

    /// <summary>
    /// The defaults are the lowest and highest IPv4 addresses, so with neither range key set, the
    /// range spans the whole IPv4 space. The values come back as text; nothing here checks that
    /// they are addresses or that From is below To.
    /// </summary>
    public static string GUESTMODE_IPRANGE_FROM
    {
        get
        {
            return GetSettingValue_string("GuestMode_IPRange_From", "0.0.0.0");
        }
    }

    public static string GUESTMODE_IPRANGE_TO
    {
        get
        {
            return GetSettingValue_string("GuestMode_IPRange_To", "255.255.255.255");
        }
    }
    
    /// <summary>
    /// The display switches are ints, not bools. DisplayMemberPoints defaults to 0, while the idea
    /// points and view-count switches default to 1.
    /// </summary>
    public static int DISPLAY_MEMBER_POINTS
    {
        get
        {
            return GetSettingValue_int("DisplayMemberPoints", 0);
        }
    }

    public static int DISPLAY_IDEA_POINTS
    {
        get
        {
            return GetSettingValue_int("DisplayIdeaPoints", 1);
        }
    }

    public static int DISPLAY_IDEA_VIEWCOUNT
    {
        get
        {
            return GetSettingValue_int("DisplayIdeaViewCount", 1);
        }
    }
    public static int DISPLAY_DATE_WITHAGO
    {
        get
        {
            return GetSettingValue_int("DisplayDateWithAgo", 0);
        }
    }

    public static bool DISPLAY_ON_RESOURCE_MODALITY_IMAGE_BEFORE_THEME_IMAGE
    {
        get
        {
            return GetSettingValue_bool("DISPLAY_ON_RESOURCE_MODALITY_IMAGE_BEFORE_THEME_IMAGE", false);
        }
    }

    public static int SEARCHBAR_CATEGORY
    {
        get
        {
            return GetSettingValue_int("SearchBarCategory", 0);
        }
    }

    public static int IDEA_RATING
    {
        get
        {
            return GetSettingValue_int("IdeaRating", 1);
        }
    }

    public static int IDEA_ILLUSTRATION
    {
        get
        {
            return GetSettingValue_int("IdeaIllustration", 1);
        }
    }

    public static int CATEGORY_ILLUSTRATION
    {
        get
        {
            return GetSettingValue_int("CategoryIllustration", 1);
        }
    }

    public static int ADVANCED_NOTIFICATION
    {
        get
        {
            return GetSettingValue_int("AdvancedNotification", 0);
        }
    }

    /// <summary>
    /// This is read as an int; text outside the int range throws inside the reader and returns 180.
    /// </summary>
    public static int RESOURCE_URL_MAX_LENGTH
    {
        get
        {
            return GetSettingValue_int("RESOURCE_URL_MAX_LENGTH", 180);
        }
    }

    public static string EXCLUDE_SYSTAG
    {
        get
        {
            return GetSettingValue_string("Exclude_SysTag", "");
        }
    }

    public static string EXCLUDED_FOLDERS_REPORT
    {
        get
        {
            return GetSettingValue_string("EXCLUDED_FOLDERS_REPORT", "");
        }
    }
    
    public static int IDEA_SYSTAG
    {
        get
        {
            return GetSettingValue_int("IdeaSysTag", 1);
        }
    }

    /// <summary>
    /// This falls back to IDEA_SYSTAG, which is itself configurable. With IdeaSysTag=4 and no
    /// ArticleSysTag key, this returns 4; with neither key, it returns 1.
    /// </summary>
    public static int ARTICLE_SYSTAG
    {
        get
        {
            return GetSettingValue_int("ArticleSysTag", IDEA_SYSTAG);
        }
    }

    public static int IDEA_SYSTAGFILTER
    {
        get
        {
            return GetSettingValue_int("IdeaSysTagFilter", 1);
        }
    }

    public static int IDEA_TAG_DELETEIFNONUSED
    {
        get
        {
            return GetSettingValue_int("IdeaTagDeleteIfNonUsed", 0);
        }
    }

    /// <summary>
    /// 	Si SysTag : 0 => Non Tri
    ///		Si SysTag : 1 => Tri par Critère, avec sous-onglet permettant de choisir sur quel critère trier
    /// </summary>
    public static int IDEA_TAG_PROPOSE_SORTBYWEIGHT
    {
        get
        {
            return GetSettingValue_int("IdeaTagProposeSortByWeight", 0);
        }
    }
    public static int IDEA_LIST_EPSORT
    {
        get
        {
            return GetSettingValue_int("IdeaListEPSort", 0);
        }
    }

    public static string IDEA_LIST_EPSORT_LABEL
    {
        get
        {
            return GetSettingValue_string("IdeaListEPSortLabel", "tCustomSort");
        }
    }

    public static string IDEA_LIST_EPSORT_KEY
    {
        get
        {
            return GetSettingValue_string("IdeaListEPSortKey", "");
        }
    }

    public static string IDEA_LIST_EPSORT_VALUE
    {
        get
        {
           return GetSettingValue_string("IdeaListEPSortValue", "");
        }
    }

    /// <summary>
    /// The sort order is plain text with the default 'mostrecent'; nothing here checks it against a
    /// list of known orders.
    /// </summary>
    public static string IDEA_LIST_DEFAULTSORTORDER
    {
        get
        {
            return GetSettingValue_string("IdeaListDefaultSortOrder", "mostrecent");
        }
    }
    
    public static int IDEA_MULTICATEGORY
    {
        get
        {
            return GetSettingValue_int("IdeaMultiCategory", 0);
        }
    }

    /// <summary>
    /// This falls back to the current IDEA_MULTICATEGORY, so setting IdeaMultiCategory to 1 also
    /// turns this on unless ArticleMultiCategory is set on its own.
    /// </summary>
    public static int ARTICLE_MULTICATEGORY
    {
        get
        {
            return GetSettingValue_int("ArticleMultiCategory", IDEA_MULTICATEGORY);
        }
    }

    public static int USE_LNG_INFO
    {
        get
        {
            return GetSettingValue_int("UseLngInfo", 1);
        }
    }

    public static int USE_LNG_FILTERING
    {
        get
        {
            return GetSettingValue_int("UseLngFiltering", 0);
        }
    }

    public static int USE_LNG_FILTERING_NULL_ALLOWED
    {
        get
        {
            return GetSettingValue_int("UseLngFilteringNullAllowed", 1);
        }
    }

    /// <summary>
    /// The default separates culture names with a comma followed by a space, so splitting on the
    /// comma alone leaves a leading space on every name after the first.
    /// </summary>
    public static string USE_LNG_FILTERING_AVAILABLE_LNG
    {
        get
        {
            return GetSettingValue_string("UseLngFilteringAvailableLng", "en-US, es-ES, fr-FR");
        }
    }

    public static string SPECIAL_ISSUE_SYSTAG
    {
        get
        {
            return GetSettingValue_string("SpecialIssueSysTag", "SPECIAL ISSUE");
        }
    }

    public static int UI_PDF_PREVIEW
    {
        get
        {
            return GetSettingValue_int("UIPdfPreview", 0);
        }
    }

    public static int AUTOJOIN_PRJ
    {
        get
        {
            return GetSettingValue_int("AutoJoinPrj", 0);
        }
    }
    
    /// <summary>
    /// Hours per day appears three times under separate keys: this int, HOURS_BY_DAY as a double,
    /// and NBRE_HOURS_EMARGEMENT_PER_DAY. All default to 7, and changing one does not change the
    /// others.
    /// </summary>
    public static int EVENT_NUMBER_HOURS_PER_DAY
    {
        get
        {
            return GetSettingValue_int("EventNumberHoursPerDay", 7);
        }
    }
    
    public static int DEFAULT_PROJECTID
    {
        get
        {
            return GetSettingValue_int("DefaultProjectId", 1);
        }
    }
    
    /// <summary>
    /// The slider limits default to 10 for the main slider, 12 for themes and 10 for articles, each
    /// from its own key.
    /// </summary>
    public static int SLIDER_ITEM_MAX
    {
        get
        {
            return GetSettingValue_int("SLIDER_ITEM_MAX", 10);
        }
    }

    public static int SLIDER_THEMES_ITEM_MAX
    {
        get
        {
            return GetSettingValue_int("SLIDER_THEMES_ITEM_MAX", 12);
        }
    }

    public static int SLIDER_ARTICLE_ITEM_MAX
    {
        get
        {
            return GetSettingValue_int("SLIDER_ARTICLE_ITEM_MAX", 10);
        }
    }

    public static int SHARE_PROJECTID
    {
        get
        {
            return GetSettingValue_int("SHARE_PROJECTID", 2);
        }
    }
	
	// Gestion de l'API

    public static int API_TIMESTAMP_DELTA
	{
        get
        {
            return GetSettingValue_int("APITimeStampDelta", 14400);
        }
    }

    public static string API_APPNAME
    {
        get
        {
            return GetSettingValue_string("APIAppName", "");
        }
    }

    // Dashboard
    public static string LANDING_PAGE
    {
        get
        {
            return GetSettingValue_string("LandingPage", string.Empty);
        }
    }

    public static string PROFILS_ID_LIST_LEARN
    {
        get
        {
            return GetSettingValue_string("PROFILS_ID_LIST", "ADM,TMN,CMN,USR");
        }
    }

    public static string PROFILS_ID_LIST_SHARE
    {
        get
        {
            return GetSettingValue_string("PROFILS_ID_LIST_SHARE", "ADS,ECR,LMM");
        }
    }

    /// <summary>
    /// A partir de la BD Socle 3.8, on ne se sert plus de la colonne MaxLength.
    /// Du coup les variables paramétrables :
    ///     RESOURCE_TITLE_MAX_LENGTH
    ///     RESOURCE_DESCRIPTION_MAX_LENGTH
    ///     RESOURCE_SHORT_DESCRIPTION_MAX_LENGTH
    /// sont remplacées par :
    ///     RESOURCE_TITLE_MAX_LENGTH
    ///     RESOURCE_DESCRIPTION_MAX_LENGTH
    ///     RESOURCE_SECTION_DESCRIPTION_MAX_LENGTH
    ///     RESOURCE_SHORT_DESCRIPTION_MAX_LENGTH
    ///     ARTICLE_TITLE_MAX_LENGTH
    ///     ARTICLE_DESCRIPTION_MAX_LENGTH
    ///     ARTICLE_SHORT_DESCRIPTION_MAX_LENGTH
    ///     COMMENT_DESCRIPTION_MAX_LENGTH
    ///     TAG_DESCRIPTION_MAX_LENGTH
    ///     TAG_DESCRIPTION_LONG_MAX_LENGTH
    /// </summary>
    public static int RESOURCE_TITLE_MAX_LENGTH
    {
        // Each length limit has its own key, so the article limits do not follow the resource
        // ones. Setting RESOURCE_TITLE_MAX_LENGTH to 80 leaves ARTICLE_TITLE_MAX_LENGTH at 55.
        // TAG_DESCRIPTION_LONG_MAX_LENGTH (1000) is the only limit above the resource description
        // default of 677.
        get
        {
            return GetSettingValue_int("RESOURCE_TITLE_MAX_LENGTH", 55);
        }
    }

    public static int RESOURCE_DESCRIPTION_MAX_LENGTH
    {
        get
        {
            return GetSettingValue_int("RESOURCE_DESCRIPTION_MAX_LENGTH", 677);
        }
    }
    public static int RESOURCE_SECTION_DESCRIPTION_MAX_LENGTH
    {
        get
        {
            return GetSettingValue_int("RESOURCE_SECTION_DESCRIPTION_MAX_LENGTH", 305);
        }
    }
    public static int RESOURCE_SHORT_DESCRIPTION_MAX_LENGTH
    {
        get
        {
            return GetSettingValue_int("RESOURCE_SHORT_DESCRIPTION_MAX_LENGTH", 70);
        }
    }
    public static int ARTICLE_TITLE_MAX_LENGTH
    {
        get
        {
            return GetSettingValue_int("ARTICLE_TITLE_MAX_LENGTH", 55);
        }
    }
    public static int ARTICLE_DESCRIPTION_MAX_LENGTH
    {
        get
        {
            return GetSettingValue_int("ARTICLE_DESCRIPTION_MAX_LENGTH", 400);
        }
    }
    public static int ARTICLE__SHORT_DESCRIPTION_MAX_LENGTH
    {
        get
        {
            return GetSettingValue_int("ARTICLE_SHORT_DESCRIPTION_MAX_LENGTH", 100);
        }
    }
    public static int COMMENT_DESCRIPTION_MAX_LENGTH
    {
        get
        {
            return GetSettingValue_int("COMMENT_DESCRIPTION_MAX_LENGTH", 300);
        }
    }
    public static int TAG_DESCRIPTION_MAX_LENGTH
    {
        get
        {
            return GetSettingValue_int("TAG_DESCRIPTION_MAX_LENGTH", 400);
        }
    }
    public static int TAG_DESCRIPTION_LONG_MAX_LENGTH
    {
        get
        {
            return GetSettingValue_int("TAG_DESCRIPTION_LONG_MAX_LENGTH", 1000);
        }
    }

    public static int RESOURCE_COUNT_IN_THEMATIC
    {
        get
        {
            return GetSettingValue_int("RESOURCE_COUNT_IN_THEMATIC", 16);
        }
    }

    /// <summary>
    /// This defaults to false. A value such as 'yes' or '1' also reads as false, so only 'true' in
    /// some letter case marks the environment as production.
    /// </summary>
    public static bool IS_PROD_ENVIRONNEMENT
    {
        get
        {
            return GetSettingValue_bool("IS_PROD_ENVIRONNEMENT", false);
        }
    }

    public static string SEARCH_CATEGORY_FROMROOT_VALUE
    {
        get
        {
            return GetSettingValue_string("SEARCH_CATEGORY_FROMROOT", "");
        }
    }

    /// <summary>
    /// This value is parsed by double.Parse under the current culture, so '7.5' is read as 7.5
    /// under en-US but not under a culture whose decimal separator is a comma.
    /// </summary>
    public static double HOURS_BY_DAY
    {
        get
        {
            return GetSettingValue_double("HOURS_BY_DAY", 7);
        }
    }

    public static string GOOGLE_API_KEY
    {
        get
        {
            return GetSettingValue_string("GOOGLE_API_KEY", "<GOOGLE_API_KEY>");
        }
    }

    public static string BUSINESSCLIENT_DLL
    {
        get
        {
            return GetSettingValue_string("BUSINESSCLIENT_DLL", "BusinessClient");
        }
    }

    /// <summary>
    /// The default is WBTPORTAL_WBTROOT followed by a relative path ending in 'id=', so the root
    /// needs its final slash and an id can be appended directly. The root is read even when the key
    /// is set, because the default argument is built before the lookup.
    /// </summary>
    public static string WBT_Url_DownloadImageCourse
    {
        get
        {
            return GetSettingValue_string("WBT_Url_DownloadImageCourse", CfgVar.WBTPORTAL_WBTROOT + "common/actions/image.ashx?type=crs&id=");
        }
    }

    /// <summary>
    /// This has the same form as the course image link, with 'cls' instead of 'crs' as the type in
    /// the query.
    /// </summary>
    public static string WBT_Url_DownloadImageClass
    {
        get
        {
            return GetSettingValue_string("WBT_Url_DownloadImageClasse", CfgVar.WBTPORTAL_WBTROOT + "common/actions/image.ashx?type=cls&id=");
        }
    }
    
    public static bool FILTRE_MODALITY
    {
        get { return GetSettingValue_bool("FILTRE_MODALITY", false); }
    }

    /// <summary>
    /// format number/number spécifique pour les images de ressources
    /// </summary>
    public static string RESOURCE_IMAGE_RATIO
    {
        get { return GetSettingValue_string("RESOURCE_IMAGE_RATIO", "4/4"); }
    }

    public static int NBRE_HOURS_EMARGEMENT_PER_DAY
    {
        get { return GetSettingValue_int("NBRE_HOURS_EMARGEMENT_PER_DAY", 7); }
    }

    public static int EMPTY_ROWS_EMARGEMENT
    {
        get { return GetSettingValue_int("EMPTY_ROWS_EMARGEMENT", 3); }
    }

    public static bool LuceneResourceEnabled
    {
        get { return GetSettingValue_bool("LuceneResourceEnabled", true); }
    }

    public static int ScormDefaultTimeToSuccess
    {
        get { return GetSettingValue_int("ScormDefaultTimeToSuccess", 15000); }
    }

    public static int ConsumerId
    {
        get { return GetSettingValue_int("ConsumerId", 1); }
    }

    public static string ENC_TWITTER_PASSWORD_PHRASE
    {
        // A secret has no default: it comes from the settings alone, or is null.
        get { return GetSettingValue_string("EncryptionTwitterPasswordPhrase", null); }
    }

    public static string SPOC_VALIDATION_NEXT_BTN
    {
        get { return GetSettingValue_string("SPOC_ValidationNextBtn", "/xml/ValidationNextBtn.xml"); }
    }

    public static string GRAVATE_DEFAULTICON_LIB
    {
        get { return GetSettingValue_string("GravaterDefaultIconLib", "mm"); }
    }

    /// <summary>
    /// This is returned as text rather than parsed as a bool, so the caller sees exactly what was
    /// configured: 'False' and 'false' come back as different strings.
    /// </summary>
    public static string WEBAPI_DISABLE_CHECK_TOKEN
    {
        get { return GetSettingValue_string("WebApiDisableCheckToken", "false"); }
    }

    public static int NB_COEFF_MULTI_CONNECT
    {
        get { return GetSettingValue_int("NB_COEFF_MULTI_CONNECT", 1); }
    }

    /// <summary>
    /// Extensions here have no leading dot, unlike WhiteListExtensions and the sitemap list. The
    /// lists cannot be compared entry by entry without adding or removing the dot.
    /// </summary>
    public static string ALLOWED_EXTENSIONS_DOCUMENTS
    {
        get { return GetSettingValue_string("ALLOWED_EXTENSIONS_DOCUMENTS", "jpeg,jpg,gif,png,docx,doc,pptx,ppt,xlsx,xls,pdf,txt"); }
    }

    public static string DEFAULT_CULTURE
    {       
        get
        {
            string _defaultCulture = GetSettingValue_string("DefaultCulture", "en-US");
            // Any value shorter than four characters is replaced by 'en-US': 'fr' (length 2)
            // returns 'en-US', while 'fr-FR' (length 5) is kept. Only the length is checked, so a
            // four-character value such as 'abcd' passes through unchanged.
            if (_defaultCulture.Length < 4)
            {
                return "en-US";
            } 
            return _defaultCulture;
        }
    }

    /// <summary>
    /// This reads its own key, so setting DefaultCulture to 'fr-FR' leaves HREFLANG at 'en' unless
    /// HREFLANG is set too.
    /// </summary>
    public static string HREFLANG
    {
        get { return GetSettingValue_string("HREFLANG", "en"); }
    }

    public static bool LDAP_ORGANIZATION_MUST_MATCH
    {
        get { return GetSettingValue_bool("LdapOrganizationMustMatch", false); }
    }

    public static bool HIDE_CLASSIC_LOGIN
    {
        get { return GetSettingValue_bool("HideClassicLogin", false); }
    }

    /// <summary>
    /// Si true, sécurisation des plus élevée sur le player scorm, (sécurisation du nom de la page)
    /// </summary>
    public static bool ENABLE_SCORM_PLAYER_PAGE_RESTRICTION
    {
        get { return GetSettingValue_bool("enableScormPlayerPageRestriction", true); }
    }

    public static string DEFAULT_SKIN
    {
        get { return GetSettingValue_string("DefaultSkin", "Custom"); }
    }

    /// <summary>
    /// Durée de vie d'un code de réinitialisation de mot de passe
    /// </summary>
    public static int RECO_RESET_DURATION
    {
        get { return GetSettingValue_int("RecoResetDuration", 1880); }
    }

    /// <summary>
    /// email utilisé en auto-connexion pour certains liens de courriels
    /// </summary>
    public static string AutoConnectEmail
    {
        get { return GetSettingValue_string("AutoConnect", "root@nomail.com"); }
    }

    public static int FRONT_ORGANIZATION_PARENT_LVL
    {
        get { return GetSettingValue_int("FRONT_ORGANIZATION_PARENT_LVL", 0); }
    }

    /// <summary>
    /// The version is returned as the text '1.2', not a number, so any comparison made with it is a
    /// string comparison.
    /// </summary>
    public static string SCORM_DEFAULT_VERSION
    {
        get { return GetSettingValue_string("SCORM_DEFAULT_VERSION", "1.2"); }
    }

    /// <summary>
    /// This uses the three-digit short hex form, while DEFAULT_THEME_COLOR uses the six-digit form;
    /// both are plain strings and are not validated here.
    /// </summary>
    public static string DEFAULT_PRESENTATION_PARENT_CONTAINER_BGCOLOR
    {
        get { return GetSettingValue_string("DEFAULT_PRESENTATION_PARENT_CONTAINER_BGCOLOR", "#fff"); }
    }

    public static string ENVIRONMENT_NAME
    {
        get { return GetSettingValue_string("ENVIRONMENT_NAME", ""); }
    }

    public static string AUTHORIZED_EMAILS
    {
        get { return GetSettingValue_string("AUTHORIZED_EMAILS", ""); }
    }

    public static string WHITELISTED_IPS
    {
        get { return GetSettingValue_string("WHITELISTED_IPS", "203.0.113.10"); }
    }
    /// <summary>
    /// This is read as a double, so a fractional coefficient is possible, subject to the culture
    /// rules of GetSettingValue_double.
    /// </summary>
    public static double NB_COEFF_MULTIPLICATOR_RATING
    {
        get { return GetSettingValue_double("NB_COEFF_MULTIPLICATOR_RATING", 1); }
    }
    #region SearchSuggest

    /// <summary>
    /// Permet de gérer le nombre de thèmes retournés lors de la recherche par autocompletion
    /// </summary>
    public static int SEARCH_SUGGEST_THEME_COUNT
    {
        get { return GetSettingValue_int("SEARCH_SUGGEST_THEME_COUNT", 10); }
    }

    /// <summary>
    /// Permet de gérer le nombre de ressources retournées lors de la recherche par autocompletion
    /// </summary>
    public static int SEARCH_SUGGEST_RESOURCE_COUNT
    {
        get { return GetSettingValue_int("SEARCH_SUGGEST_RESOURCE_COUNT", 5); }
    }

    #endregion SearchSuggest

    public static int COUNT_INACTIF_DAYS_TODISABLE_ACCOUNT
    {
        get
        {
            return GetSettingValue_int("COUNT_INACTIF_DAYS_TODISABLE_ACCOUNT", 30);
        }
    }

    /// <summary>
    /// Every storage folder below is FILER_PATH followed by a fixed subfolder name and a trailing
    /// backslash. With FILER_PATH set to 'E:\files\', this returns 'E:\files\lucene\'. The
    /// concatenation adds no separator of its own.
    /// </summary>
    public static string LUCENE_INDEX_PATH
    {
        get { return FILER_PATH + "lucene\\"; }
    }

    public static string DOC_STORAGE_PATH
    {
        get { return FILER_PATH + "storage\\"; }
    }

    /// <summary>
    /// This sits one level deeper: DOC_STORAGE_PATH plus 'temp\', giving 'E:\files\storage\temp\'
    /// for the same FILER_PATH.
    /// </summary>
    public static string DOC_STORAGE_TEMPDIR
    {
        get { return DOC_STORAGE_PATH + "temp\\"; }
    }

    public static string MEDIA_STORAGE_PATH
    {
        get { return FILER_PATH + "media\\"; }
    }

    public static string LOGO_STORAGE_PATH
    {
        get { return FILER_PATH + "logos\\"; }
    }

    public static string LOG_STORAGE_PATH
    {
        get { return FILER_PATH + "log\\"; }
    }

    public static string BACKUP_STORAGE_PATH
    {
        get { return FILER_PATH + "backup\\"; }
    }

    public static string THUMBNAIL_STORAGE_PATH
    {
        get { return FILER_PATH + "thumbnails\\"; }
    }

    public static string AVATAR_STORAGE_PATH
    {
        get { return FILER_PATH + "avatars\\"; }
    }

    public static string SPOCMEDIA_STORAGE_PATH
    {
        get { return FILER_PATH + "spoc_media\\"; }
    }

    public static string DATAFLOW_STORAGE_PATH
    {
        get { return FILER_PATH + "dataflow\\"; }
    }

    /// <summary>
    /// This is read from its own key and not derived from FILER_PATH, so moving the filer root
    /// leaves this path where it is; the same holds for FTP_PATH.
    /// </summary>
    public static string WEBAPI_LOGS_PATH
    {
        get { return GetSettingValue_string("WebApiLogsPath", "C:\\Platform\\Clients\\WebAPI\\Logs\\"); }
    }

    /// <summary>
    /// This is the root of every disk path built in this class: the index, storage, media, logo,
    /// log, backup, thumbnail, avatar, SPOC media and dataflow folders, the SCORM and iframe
    /// package folders, and three files. A value without a final backslash, such as 'E:\files',
    /// gives 'E:\fileslucene\'.
    /// </summary>
    public static string FILER_PATH
    {
        get { return GetSettingValue_string("FILER_PATH", @"D:\Platform\Socle\gui\"); }
    }

    public static string FTP_PATH
    {
        get { return GetSettingValue_string("FTP_PATH", @"D:\Platform\Clients\Platform\FTP\"); }
    }

    public static string SCORM_MODULE_PATH_WEB_CONF
    {
        get
        {
            return FILER_PATH + "scorm_modules\\";
        }
    }

    public static string IFRAME_PACKAGE_PATH_WEB_CONF
    {
        get
        {
            return FILER_PATH + "iframe_package\\";
        }
    }

    /// <summary>
    /// MailLogsFileLocation, SummaryHomeWorkNotesPath and LastLaunchPlannification name files, not
    /// folders; the last one sits in a 'Plannification' subfolder of FILER_PATH.
    /// </summary>
    public static string MailLogsFileLocation
    {
        get { return FILER_PATH + "MailLogs.txt"; }
    }

    public static string SummaryHomeWorkNotesPath
    {
        get { return FILER_PATH + "SummaryHomeWorkNotes.json"; }
    }

    public static string LastLaunchPlannification
    {
        get { return FILER_PATH + @"Plannification\LastLaunch.txt"; }
    }

    /// <summary>
    /// Days and hours are semicolon-separated numbers in text form. Nothing here splits or checks
    /// them, so '1;2;3;4;5' reaches the caller as one string.
    /// </summary>
    public static string PlannificationSendMailsDays
    {
        get { return GetSettingValue_string("PlannificationSendMailsDays", "1;2;3;4;5"); }
    }

    public static string PlannificationSendMailsHours
    {
        get { return GetSettingValue_string("PlannificationSendMailsHours", "8;19"); }
    }

    /// <summary>
    /// This is the base of IDEA_URL, MESSAGE_URL, EVENT_URL and the other absolute link defaults
    /// below, which append a segment with no separator. A Domain value lacking its final slash
    /// yields the domain text immediately followed by 'idea/'.
    /// </summary>
    public static string DOMAIN
    {
        get { return GetSettingValue_string("Domain", "http://beta.platform.example/"); }
    }

    public static string SCORM_CONNECTOR_URL
    {
        get { return GetSettingValue_string("ScormConnectorUrl", "learningplayer"); }
    }

    /// <summary>
    /// Because C# evaluates arguments before the call, DOMAIN is read here even when DirectUrl is
    /// set. The same applies to every default built from another property.
    /// </summary>
    public static string DIRECT_URL
    {
        get { return GetSettingValue_string("DirectUrl", DOMAIN + "direct/"); }
    }

    /// <summary>
    /// This defaults to the relative DASHBOARD_PATH route, while most link defaults around it are
    /// absolute addresses built from DOMAIN.
    /// </summary>
    public static string MAIN_URL
    {
        get { return GetSettingValue_string("MainUrl", DASHBOARD_PATH); }
    }

    public static string IDEA_URL
    {
        get { return GetSettingValue_string("IdeaUrl", DOMAIN + "idea/"); }
    }

    public static string MESSAGE_URL
    {
        get { return GetSettingValue_string("MessageUrl", DOMAIN + "message/"); }
    }

    public static string EVENT_URL
    {
        get { return GetSettingValue_string("EventUrl", DOMAIN + "event/"); }
    }
    
    public static string PROFILE_URL
    {
        get { return GetSettingValue_string("ProfileUrl", DOMAIN + "member/"); }
    }

    public static string LOGO_URL
    {
        get { return GetSettingValue_string("LogoUrl", DOMAIN + "logos/"); }
    }

    public static string RESETPASSWORD_URL
    {
        get { return GetSettingValue_string("ResetPasswordUrl", DOMAIN + "password/"); }
    }

    public static string INVITATION_URL
    {
        get { return GetSettingValue_string("InvitationUrl", DOMAIN + "invitation/"); }
    }

    /// <summary>
    /// The 'validation/' segment has no matching route constant at the top of the class, unlike the
    /// segments used by the other DOMAIN-based defaults.
    /// </summary>
    public static string CONFIRMATION_URL
    {
        get { return GetSettingValue_string("ConfirmationUrl", DOMAIN + "validation/"); }
    }

    public static string TWITTER_OAUTH_CALLBACKURL
    {
        get { return GetSettingValue_string("TwitterOAuthCallBackUrl", DOMAIN + "project/notification.aspx"); }
    }

    /// <summary>
    /// AVATAR_URL and THUMBNAIL_URL default to relative routes taken from the constants, not to
    /// DOMAIN-based addresses.
    /// </summary>
    public static string AVATAR_URL
    {
        get { return GetSettingValue_string("AvatarUrl", AVATAR_PATH); }
    }

    public static string THUMBNAIL_URL
    {
        get { return GetSettingValue_string("ThumbnailUrl", THUMBNAIL_PATH); }
    }

    /// <summary>
    /// The default has no trailing slash, unlike DOMAIN, so a route that begins with a slash can be
    /// appended to it without doubling the slash.
    /// </summary>
    public static string PORTAL_PATH
    {
        get { return GetSettingValue_string("Portal_Url", "http://localhost"); }
    }

    /// <summary>
    /// Ces deux valeurs sont utilisées pour le manager des images de l'utilisateur?
    /// Utilisées dans le CkFinder
    /// </summary>
    public static int UNSPLASH_MAX_WIDTH
    {
        // The width and height limits both default to 1500, a square bound; each has its own key,
        // so setting only one changes that shape.
        get { return GetSettingValue_int("UNSPLASHMaxWidth", 1500); }
    }

    public static int UNSPLASH_MAX_HEIGHT
    {
        get { return GetSettingValue_int("UNSPLASHMaxHeight", 1500); }
    }

    /// <summary>
    /// Largeur des vignettes (thumbnails) pour les objets Idea
    /// </summary>
    public static int THUMBNAIL_MAX_WIDTH
    {
        // The thumbnail defaults are 60 by 30, a 2:1 ratio; changing only one of the two keys
        // changes that ratio.
        get { return GetSettingValue_int("ThumbnailMaxWidth", 60); }
    }

    /// <summary>
    /// Hauteur des vignettes (thumbnails) pour les objets Idea
    /// </summary>
    public static int THUMBNAIL_MAX_HEIGHT
    {
        get { return GetSettingValue_int("ThumbnailMaxHeight", 30); }
    }

    /// <summary>
    /// Largeur maxi pour la prévisualisation d'une image dans l'éditeur PdH
    /// </summary>
    public static int PREVIEW_MAX_WIDTH
    {
        // The preview defaults of 1200 by 900 give a 4:3 ratio.
        get { return GetSettingValue_int("PreviewMaxWidth", 1200); }
    }

    /// <summary>
    /// Hauteur maxi pour la prévisualisation d'une image dans l'éditeur PdH
    /// </summary>
    public static int PREVIEW_MAX_HEIGHT
    {
        get { return GetSettingValue_int("PreviewMaxHeight", 900); }
    }

    /// <summary>
    /// Largeur des vignettes (thumbnails) pour les objets Idea
    /// </summary>
    public static int ILLUSTRATION_WIDTH_BIG
    {
        // The big and small illustration defaults share the width 420 and differ only in height:
        // 525 against 250.
        get { return GetSettingValue_int("IllustrationWidthBig", 420); }
    }

    /// <summary>
    /// Hauteur des vignettes (thumbnails) pour les objets Idea
    /// </summary>
    public static int ILLUSTRATION_HEIGHT_BIG
    {
        get { return GetSettingValue_int("IllustrationHeightBig", 525); }
    }

    /// <summary>
    /// Largeur des vignettes (thumbnails) pour les objets Idea
    /// </summary>
    public static int ILLUSTRATION_WIDTH_SMALL
    {
        get { return GetSettingValue_int("IllustrationWidthSmall", 420); }
    }

    /// <summary>
    /// Hauteur des vignettes (thumbnails) pour les objets Idea
    /// </summary>
    public static int ILLUSTRATION_HEIGHT_SMALL
    {
        get { return GetSettingValue_int("IllustrationHeightSmall", 250); }
    }

    /// <summary>
    /// Largeur des images Detail pour les objets Idea
    /// </summary>
    public static int ILLUSTRATION_WIDTH_DETAILS
    {
        // Detail images default to a 300 by 300 square.
        get { return GetSettingValue_int("IllustrationWidthDetails", 300); }
    }

    /// <summary>
    /// Hauteur des images Detail pour les objets Idea
    /// </summary>
    public static int ILLUSTRATION_HEIGHT_DETAILS
    {
        get { return GetSettingValue_int("IllustrationHeightDetails", 300); }
    }

    /// <summary>
    /// Largeur des illustrations (thumbnails T1) pour les objets Idea
    /// </summary>
    public static int IDEA_ILLUSTRATION_T1_WIDTH
    {
        // T1 (96 by 48) and T2 (180 by 90) both keep a 2:1 ratio, as do the SPOC main (1200 by
        // 600) and SPOC section (400 by 200) defaults.
        get { return GetSettingValue_int("IdeaIllustrationT1Width", 96); }
    }

    /// <summary>
    /// Hauteur des illustrations (thumbnails T1) pour les objets Idea
    /// </summary>
    public static int IDEA_ILLUSTRATION_T1_HEIGHT
    {
        get { return GetSettingValue_int("IdeaIllustrationT1Height", 48); }
    }

    /// <summary>
    /// Largeur des illustrations (thumbnails T2) pour les objets Idea
    /// </summary>
    public static int IDEA_ILLUSTRATION_T2_WIDTH
    {
        get { return GetSettingValue_int("IdeaIllustrationT2Width", 180); }
    }

    /// <summary>
    /// Hauteur des illustrations (thumbnails T2) pour les objets Idea
    /// </summary>
    public static int IDEA_ILLUSTRATION_T2_HEIGHT
    {
        get { return GetSettingValue_int("IdeaIllustrationT2Height", 90); }
    }

    /// <summary>
    /// Module section illustrations default to 300 wide and 500 high, taller than wide, unlike the
    /// SPOC section default of 400 by 200.
    /// </summary>
    public static int IDEA_MODULE_SECTION_ILLUSTRATION_HEIGHT
    {
        get { return GetSettingValue_int("IDEA_MODULE_SECTION_ILLUSTRATION_HEIGHT", 500); }
    }

    public static int IDEA_MODULE_SECTION_ILLUSTRATION_WIDTH
    {
        get { return GetSettingValue_int("IDEA_MODULE_SECTION_ILLUSTRATION_WIDTH", 300); }
    }

    /// <summary>
    /// Only a width limit exists for avatars; no matching height setting is defined in this class.
    /// </summary>
    public static int AVATAR_MAX_WIDTH
    {
        get { return GetSettingValue_int("AvatarMaxWidth", 120); }
    }
        
    /// <summary>
    /// Largeur des illustrations T1 pour les SPOC (thumbnails T1) 
    /// </summary>
    public static int SPOC_MAIN_ILLUSTRATION_T1_WIDTH
    {
        get { return GetSettingValue_int("SPOCMainIllustrationT1Width", 1200); }
    }

    public static int SPOC_MAIN_ILLUSTRATION_T1_HEIGHT
    {
        get { return GetSettingValue_int("SPOCMainIllustrationT1Height", 600); }
    }

    /// <summary>
    /// Largeur des illustrations T1 pour les Section de SPOC (thumbnails T1) 
    /// </summary>
    public static int SPOC_SECTION_ILLUSTRATION_T1_WIDTH
    {
        get { return GetSettingValue_int("SPOCSectionIllustrationT1Width", 400); }
    }

    public static int SPOC_SECTION_ILLUSTRATION_T1_HEIGHT
    {
        get { return GetSettingValue_int("SPOCSectionIllustrationT1Height", 200); }
    }

    /// <summary>
    /// Largeur des illustrations (thumbnails T1) pour les objets Knowledge 
    /// </summary>
    public static int SPOC_KNOWLEDGE_ILLUSTRATION_T1_WIDTH
    {
        get { return GetSettingValue_int("SPOCKnowledgeIllustrationT1Width", 120); }
    }

    public static int SPOC_KNOWLEDGE_ILLUSTRATION_T1_HEIGHT
    {
        get { return GetSettingValue_int("SPOCKnowledgeIllustrationT1Height", 120); }
    }
    
    /// <summary>
    /// Largeur des illustrations (thumbnails T1) pour les objets Badge
    /// </summary>
    public static int BADGE_ILLUSTRATION_T1_WIDTH
    {
        get { return GetSettingValue_int("BadgeIllustrationT1Width", 120); }
    }

    public static int BADGE_ILLUSTRATION_T1_HEIGHT
    {
        get { return GetSettingValue_int("BadgeIllustrationT1Height", 120); }
    }

    /// <summary>
    /// Uniquement visible dans le Bo
    /// </summary>
    public static string PASSWORD_POLICY_REGEX
    {
        // The pattern is anchored at both ends. Its lookaheads each demand one class of character,
        // such as a lowercase and an uppercase letter, and '.{8,}' sets a minimum length of eight
        // characters.
        get { return GetSettingValue_string("PASSWORD_POLICY_REGEX", "^(?=(.*\\\\d){1})(?=.*[a-z])(?=.*[A-Z])(?=.*[^a-zA-Z\\\\d]).{8,}$"); }// by default
    }

    /// <summary>
    /// CAPTCHA_NUMBER_FAILEDCONNEXION (3) defaults far below MAX_NUMBER_FAILEDCONNEXION (60). Each
    /// has its own key, so nothing here keeps the first below the second.
    /// </summary>
    public static int MAX_NUMBER_FAILEDCONNEXION
    {
        get { return GetSettingValue_int("MAX_NUMBER_FAILEDCONNEXION", 60); }
    }

    public static int CAPTCHA_NUMBER_FAILEDCONNEXION
    {
        get { return GetSettingValue_int("CAPTCHA_NUMBER_FAILEDCONNEXION", 3); }
    }

    public static int DURATION_DISABLEDCONNEXION
    {
        get { return GetSettingValue_int("DURATION_DISABLEDCONNEXION", 30); }
    }

    public static string WindowsDefenderPath
    {
        get { return GetSettingValue_string("WindowsDefenderPath", "C:/Program Files/Windows Defender/MpCmdRun.exe"); }
    }

    public static string SCORM_SECURITY_IMPORT_MAIL
    {
        get { return GetSettingValue_string("SCORM_SECURITY_IMPORT_MAIL", ""); }
    }

    /// <summary>
    /// WhiteListExtensions and ScormWhiteListExtensions share an identical default but read
    /// separate keys, so extending one list does not extend the other.
    /// </summary>
    public static string WhiteListExtensions
    {
        get { return GetSettingValue_string("WhiteListExtensions", ".jpg,.jpeg,.png,.pdf,.pot,.potm,.potx,.ppam,.pps,.ppsm,.ppsx,.ppt,.pptm,.pptx,.txt,.xml,.zip,.csv,.html,.htm,.css,.gif,.js,.eot,.svg,.ttf,.woff,.woff2,.xsd,.swf,.mp3,.json,.meta,.dtd,.unityweb,.ogg,.mp4,.wav,.ico,.vtt,.swf,.xap,.ogv,.webm,.md,.srt,.cur,.xls,.xlsx,.doc,.docx,.mkv,.avi,.mov,.lst"); }
    }

    public static string ScormWhiteListExtensions
    {
        get { return GetSettingValue_string("ScormWhiteListExtensions", ".jpg,.jpeg,.png,.pdf,.pot,.potm,.potx,.ppam,.pps,.ppsm,.ppsx,.ppt,.pptm,.pptx,.txt,.xml,.zip,.csv,.html,.htm,.css,.gif,.js,.eot,.svg,.ttf,.woff,.woff2,.xsd,.swf,.mp3,.json,.meta,.dtd,.unityweb,.ogg,.mp4,.wav,.ico,.vtt,.swf,.xap,.ogv,.webm,.md,.srt,.cur,.xls,.xlsx,.doc,.docx,.mkv,.avi,.mov,.lst"); }
    }

    #region VIDDLER
    /// <summary>
    /// These are plain and secure base addresses whose defaults differ only in scheme; the API key,
    /// user name and password follow as separate keys.
    /// </summary>
    public static string VIDDLER_BASE_URL
    {
        get { return GetSettingValue_string("ViddlerBaseUrl", "http://api.viddler.com/api/v2/"); }
    }

    public static string VIDDLER_SECUREBASE_URL
    {
        get { return GetSettingValue_string("ViddlerSecureBaseUrl", "https://api.viddler.com/api/v2/"); }
    }

    public static string VIDDLER_APIKEY
    {
        get { return GetSettingValue_string("ViddlerAPIKey", ""); }
    }

    public static string VIDDLER_USERNAME
    {
        get { return GetSettingValue_string("ViddlerUserName", ""); }
    }

    public static string VIDDLER_PASSWORD
    {
        get { return GetSettingValue_string("ViddlerPassword", ""); }
    }
    #endregion VIDDLER

    /// <summary>
    /// Activation du module WBT Portal
    /// </summary>
    public static int WBTPORTAL
    {
        // This is an int switch for the WBT portal module with a default of 0; text such as 'true'
        // fails int.Parse and also yields 0.
        get { return GetSettingValue_int("WBTPortal", 0); }
    }

    /// <summary>
    /// This is the root of five other defaults: the course and class image links, the two
    /// web-service addresses and the autolaunch address. Each is this root plus a relative path, so
    /// the root keeps its final slash.
    /// </summary>
    public static string WBTPORTAL_WBTROOT
    {
        get
        {
            return GetSettingValue_string("WBTPortal_WBTRoot", "http://portal.wbt-vendor.example/");
        }
    }

    /// <summary>
    /// Permet d'activer ou non l'envoi des points dans WBT Portal
    /// </summary>
    public static int SendPointsToWBT
    {
        get { return GetSettingValue_int("SendPointsToWBT", 0); }
    }

    public static string WBTPORTAL_WS_SOCLEROOT
    {
        get { return GetSettingValue_string("WBTPortal_WS_SocleRoot", CfgVar.WBTPORTAL_WBTROOT + "webservices/XPTSocleWebService.asmx"); }
    }

    public static string WBTPORTAL_WS_WBTROOT
    {
        get { return GetSettingValue_string("WBTPortal_WS_WBTRoot", CfgVar.WBTPORTAL_WBTROOT + "webservices/WBTManagerWebService.asmx"); }
    }

    public static string WBTPORTAL_WS_LOGIN
    {
        get { return GetSettingValue_string("WBTPortal_WS_Admin", "administrator"); }
    }

    public static string WBTPORTAL_WS_PASSWORD
    {
        get { return GetSettingValue_string("WBTPortal_WS_Password", "<WBTPORTAL_WS_PASSWORD>"); }
    }

    public static string WBTPORTAL_SSO_DOMAIN_PRIVATEKEY
    {
        get { return GetSettingValue_string("WBTPortal_SSO_DomainPrivateKey", "<WBTPORTAL_SSO_PRIVATE_KEY>"); }
    }

    public static string WBTPORTAL_SOCIAL_CONSUMERKEY
    {
        get { return GetSettingValue_string("WBTPortal_Social_ConsumerKey", "<WBTPORTAL_CONSUMER_KEY>"); }
    }

    public static string WBTPORTAL_SOCIAL_CONSUMERSECRET
    {
        get { return GetSettingValue_string("WBTPortal_Social_ConsumerSecret", "<WBTPORTAL_CONSUMER_SECRET>"); }
    }

    /// <summary>
    /// Permet de connaitre le member auquel sont rattachées les ressources importées de WBT-Portal
    /// </summary>
    public static int WBTPORTAL_DEFAULT_AUTHOR_ID
    {
        // The default member id is 5; it is read as an int, so a non-numeric value also falls back
        // to 5.
        get { return GetSettingValue_int("WBTPortalDefaultAuthorId", 5); }
    }

    public static int WBTPORTAL_CREATE_RESOURCE_FROM_LESSON
    {
        get { return GetSettingValue_int("WBTPortalCreateResourceFromLesson", 1); }
    }

    public static string WBTPORTAL_CULTURE_LIST
    {
        get { return GetSettingValue_string("WBTPortalCultureList", "fr-FR"); }
    }

    public static string WBTPORTAL_AUTOLAUNCH_URL
    {
        get { return GetSettingValue_string("WBTPortal_AutoLaunch_Url", CfgVar.WBTPORTAL_WBTROOT + "user/autolaunch.aspx"); }
    }

    public static string WBTPORTAL_GUEST_LOGIN
    {
        get { return GetSettingValue_string("WBTPortal_Guest_Login", "guest"); }
    }

    public static string WBTPORTAL_JALTAREL_PORTAL_IDLIST
    {
        get { return GetSettingValue_string("WBTPortalJaltarelPortalIdList", "1"); }
    }

    public static string WBTCOAUTHOR_LIST
    {
        get { return GetSettingValue_string("WBT_COAUTHOR_LIST", ""); }
    }

    public static string COAUTHOR_LIST
    {
        get { return GetSettingValue_string("COAUTHOR_LIST", ""); }
    }

    #region Syfadis Web-Services
    public static string SyfadisDeepLinkSSO
    {
       // These are deep-link templates for the external training catalogue. Bracketed tokens such
       // as [trainingId], [traineeId] and [trainingSessionId] are returned as written; nothing in
       // this class substitutes them. The training-view default instead ends with 'idTraining=',
       // so an id can be appended directly.
       get { return GetSettingValue_string("SyfadisDeepLinkSSO", "https://lms-recette.client-a.example/Catalog/Learner/Home.aspx?idTraining=[trainingId]&idTrainee=[traineeId]&idTrainingSession=[trainingSessionId]"); }
    }
    public static string SyfadisDeepLinkEvaluationNotSSO
    {
       get { return GetSettingValue_string("SyfadisDeepLinkEvaluationNotSSO", "https://lms-recette.client-a.example/Assessment/EvaluationTrainees/EvaluationTraineeStart.aspx?idEvaluationTrainee=[traineeId]"); }
    }
    public static string SyfadisDeepLinkRegistration
    {
       get { return GetSettingValue_string("SyfadisDeepLinkRegistration", "https://lms.client-a.example/Catalog/TrainingShops/TrainingView.aspx?idTraining=[trainingId]"); }
    }
    public static string SyfadisDeepLinkNotSSO
    {
       get { return GetSettingValue_string("SyfadisDeepLinkNotSSO", "https://lms-recette.client-a.example/Catalog/Learner/Home.aspx?idTraining=[trainingId]&idTrainee=[traineeId]&idTrainingSession=[trainingSessionId]"); }
    }
    public static string SyfadisTrainingView
    {
       get { return GetSettingValue_string("SyfadisTrainingView", "https://lms-recette.client-a.example/Catalog/TrainingShops/TrainingView.aspx?idTraining="); }
    }
    public static string SyfadisDynamicSearch
    {
       get { return GetSettingValue_string("SyfadisDynamicSearch", "https://lms-recette.client-a.example/Catalog/TrainingShops/DynamicSearch.aspx"); }
    }
    #endregion

    #region Intégration Oracle
    /// <summary>
    /// These launch and registration templates are returned verbatim. The class neither decodes
    /// their percent-escapes nor fills in the bracketed tokens, and the token spelling varies in
    /// letter case between templates, such as [learningitemid] beside [learningItemId] and
    /// [assignmentrecordid] beside [assignmentRecordId].
    /// </summary>
    public static string ORACLE_DOMAIN
    {
        get { return GetSettingValue_string("ORACLE_DOMAIN", "https://hcm-dev2.client-b.example"); }
    }
    public static string ORACLE_LAUNCH_RESOURCE
    {
        get { return GetSettingValue_string("ORACLE_LAUNCH_RESOURCE", "https://hcm-dev1.client-b.example/hcmUI/faces/oracle/apps/hcm/engagement/videoshare/uiFuse/page/component/LearningItemShowcasePlugin.jspx?LearningItemId=[learningitemid]&ActivityLearningItemId=[activitylearningitemid]&ActivityContentType=ORA_SCORM&AssignmentRecordId=[assignmentrecordid]&DisplayMode=essELearnPlayer&CloseMode=closeWindow"); }
    }
    public static string ORACLE_LAUNCH_SELF_SERVICE_RESOURCE
    {
        get { return GetSettingValue_string("ORACLE_LAUNCH_SELF_SERVICE_RESOURCE", "https://hcm-dev1.client-b.example/hcmUI/faces/oracle/apps/hcm/engagement/videoshare/uiFuse/page/component/LearningItemShowcasePlugin.jspx?LearningItemId=[learningitemid]&ActivityLearningItemId=[activitylearningitemid]&ActivityContentType=ORA_SCORM&AssignmentRecordId=[assignmentrecordid]&DisplayMode=essELearnPlayer&CloseMode=closeWindow"); }
    }
    public static string ORACLE_REQUEST_RESOURCE_TRAINING
    {
        get { return GetSettingValue_string("ORACLE_REQUEST_RESOURCE_TRAINING", "https://hcm-dev1.client-b.example/hcmUI/faces/FndOverview?fnd=%252FWEB-INF%252Foracle%252Fapps%252Fhcm%252Flearn%252Fselfservice%252Fui%252Fflow%252FLearnCommonSelfServiceFlow.xml%2523LearnCommonSelfServiceFlow%3BlearningItemId%253D[learningitemid]%253Bview%253D%2523%257B%2527essEnrollLearning%2527%257D%253BfndWarnChanges%253D%2523%257B%2528Profile.values.HCM_SAVE_CHANGES_WARNING_ENABLED%2Beq%2B%2522Y%2522%2529%253F%2522true%2522%253A%2522false%2522%257D%3B%3B%2523%257BadfBundle%255B%2527oracle.apps.hcm.engagement.learn.resource.HcmEngmtLearnTopGenBundle%2527%255D%255B%2527Header.LearningItemDetails%2527%255D%257D%3Bfalse%3B256%3B%3B%3B&fndGlobalItemNodeId=itemNode_my_information_learning_responsive&fndTaskItemNodeId=WLF_LEARN_SELFSERVICE_LANDING&returnFndUrl=https://client-b-sta.platform.example/presentation/dashboard/index/&pageParams=fndDetailsMode%3Dtrue%3BreturnFndUrl%3Dhttps://client-b.platform.example/presentation/dashboard/index/"); }
    }
    public static string ORACLE_EVALUATE_TRAINING
    {
        get { return GetSettingValue_string("ORACLE_EVALUATE_TRAINING", "https://hcm-dev1.client-b.example/hcmUI/faces/FndOverview?fnd=%252FWEB-INF%252Foracle%252Fapps%252Fhcm%252Flearn%252Fselfservice%252Fui%252Fflow%252FLearnCommonSelfServiceFlow.xml%2523LearnCommonSelfServiceFlow%3BlearningItemId%253D[learningItemId]%253BassignmentRecordId%253D[assignmentRecordId]%253Bview%253D%2523%257B%2527essAssignmentDetails%2527%257D%253BfndWarnChanges%253D%2523%257B%2528Profile.values.HCM_SAVE_CHANGES_WARNING_ENABLED%2Beq%2B%2522Y%2522%2529%253F%2522true%2522%253A%2522false%2522%257D%3B%3B%2523%257BadfBundle%255B%2527oracle.apps.hcm.engagement.learn.resource.HcmEngmtLearnTopGenBundle%2527%255D%255B%2527Header.ActivityDetails.OfflineSelfPacedActivity%2527%255D%257D%3Bfalse%3B256%3B%3B%3B&fndGlobalItemNodeId=itemNode_my_information_learning_responsive&fndTaskItemNodeId=WLF_LEARN_SELFSERVICE_LANDING&returnFndUrl=https://client-b-sta.platform.example/presentation/dashboard/index/&pageParams=fndDetailsMode%3Dtrue%3BreturnFndUrl%3Dhttps://client-b-sta.platform.example/presentation/dashboard/index/"); }
    }
    public static string ORACLE_REGISTER_SESSION
    {
        get { return GetSettingValue_string("ORACLE_REGISTER_SESSION", "https://hcm-dev1.client-b.example/hcmUI/faces/FndOverview?fnd=%252FWEB-INF%252Foracle%252Fapps%252Fhcm%252Flearn%252Fselfservice%252Fui%252Fflow%252FLearnCommonSelfServiceFlow.xml%2523LearnCommonSelfServiceFlow%3BlearningItemId%253D[learningItemId]%253Bview%253D%2523%257B%2527essLearningItemDetails%2527%257D%253BfndWarnChanges%253D%2523%257B%2528Profile.values.HCM_SAVE_CHANGES_WARNING_ENABLED%2Beq%2B%2527Y%2527%257D%253BpCalledFrom%253D%2523%257B%2527FUSESHELL%2527%257D%253B%3B%3BCreate%2BJob%2BRequisition%3Bfalse%3B256%3B%3B%3B&pageParams=fndDetailsMode%3Dtrue%3BreturnFndUrl%3Dhttps%3A%2F%2Fclient-b-sta.platform.example%2Fpresentation%2Fdashboard%2Findex%2F&fndDetailsMode=true&returnFndUrl=https%3A%2F%2Fclient-b-sta.platform.example%2Fpresentation%2Fdashboard%2Findex%2F"); }        
    }
    public static string ORACLE_UNSUBSCRIBE_SESSION
    {
        get { return GetSettingValue_string("ORACLE_UNSUBSCRIBE_SESSION", "https://hcm-dev1.client-b.example/hcmUI/faces/FndOverview?fnd=%252FWEB-INF%252Foracle%252Fapps%252Fhcm%252Flearn%252Fselfservice%252Fui%252Fflow%252FLearnCommonSelfServiceFlow.xml%2523LearnCommonSelfServiceFlow%3BlearningItemId%253D[learningItemId]%253BassignmentRecordId%253D[assignmentrecordid]%253Bview%253D%2523%257B%2527essAssignmentDetails%2527%257D%253BfndWarnChanges%253D%2523%257B%2528Profile.values.HCM_SAVE_CHANGES_WARNING_ENABLED%2Beq%2B%2527Y%2527%257D%253BpCalledFrom%253D%2523%257B%2527FUSESHELL%2527%257D%253B%3B%3BCreate%2BJob%2BRequisition%3Bfalse%3B256%3B%3B%3B&pageParams=fndDetailsMode%3Dtrue%3BreturnFndUrl%3Dhttps%3A%2F%2Fclient-b-sta.platform.example%2Fpresentation%2Fdashboard%2Findex%2F"); }
    }
	public static string ORACLE_RESOURCE_ASK_TEAM_FORMATION
    {
        get { return GetSettingValue_string("ORACLE_RESOURCE_ASK_TEAM_FORMATION", "https://hcm-dev1.client-b.example/hcmUI/faces/FndOverview?fnd=%252FWEB-INF%252Foracle%252Fapps%252Fhcm%252Flearn%252Fselfservice%252Fui%252Fflow%252FLearnCommonSelfServiceFlow.xml%2523LearnCommonSelfServiceFlow%3BlearningItemId%253D[learningItemId]%253Bview%253D%2523%257B%2527mssEnrollLearners%2527%257D%253BfndWarnChanges%253D%2523%257B%2528Profile.values.HCM_SAVE_CHANGES_WARNING_ENABLED%2Beq%2B%2522Y%2522%2529%253F%2522true%2522%253A%2522false%2522%257D%3B%3B%2523%257BadfBundle%255B%2527oracle.apps.hcm.engagement.learn.resource.HcmEngmtLearnTopGenBundle%2527%255D%255B%2527Header.LearningItemDetails%2527%255D%257D%3Bfalse%3B256%3B%3B%3B&fndGlobalItemNodeId=itemNode_manager_resources_learning_responsive&fndTaskItemNodeId=WLF_LEARN_MANAGER_SELFSERVICE_LANDING&returnFndUrl=https://client-b-sta.platform.example/presentation/dashboard/index/&pageParams=fndDetailsMode%3Dtrue%3BreturnFndUrl%3Dhttps://client-b-sta.platform.example/presentation/dashboard/index/"); }
    }
    #endregion

    #region Intégration xAPI

    /// <summary>
    /// Permet d'activer ou non l'envoi des informations dans un LRS
    /// </summary>
    public static int XAPI
    {
        // This is an int switch for sending statements to an LRS, default 0; the URI, login and
        // password that follow are read as separate text keys.
        get { return GetSettingValue_int("XAPI", 0); }
    }

    public static string XAPI_LRS_URI
    {
        get { return GetSettingValue_string("XAPILrsUri", ""); }
    }

    public static string XAPI_LRS_LOGIN
    {
        get { return GetSettingValue_string("XAPILrsLogin", ""); }
    }

    public static string XAPI_LRS_PASSWORD
    {
        get { return GetSettingValue_string("XAPILrsPassword", ""); }
    }
    #endregion
    #region RenneTor
    /// <summary>
    /// This constant's value is its own name, so it can serve directly as a key string.
    /// </summary>
    public const string FA_SPOC_CODE_VALUE = "FA_SPOC_CODE_VALUE";
    public static string LEVEL_COMPETENCIES
    {
        // Competency levels are stored as one comma-separated string of single letters.
        get { return GetSettingValue_string("LevelCompetenciesValue", "A,B,C,D");  }
    }
    /// <summary>
    /// Each badge tier is one comma-separated string of four fields: a label, two numbers and a hex
    /// colour. The numbers chain from tier to tier (bronze 5 and 25, silver 25 and 50, gold 50 and
    /// 1000000), so each tier's second number equals the next tier's first.
    /// </summary>
    public static string BADGE_COLOR_BRONZE
    {
        get { return GetSettingValue_string("BadgeScaleBronze", "Bronze,5,25,#AE6842"); }
    }
    public static string BADGE_COLOR_SILVER
    {
        get { return GetSettingValue_string("BadgeScaleArgent", "Argent,25,50,#AFC8D3"); }
    }
    public static string BADGE_COLOR_GOLD
    {
        get { return GetSettingValue_string("BadgeScaleOr", "Or,50,1000000,#FFD700"); }
    }
    #endregion

    public static string UNSPLASH_APP_NAME
    {
       get { return GetSettingValue_string("UnsplashAppName", ""); }
    }
    /// <summary>
    /// The address default ends with a slash and the endpoint default has none at its start, so
    /// joining the two directly gives a single slash.
    /// </summary>
    public static string UNSPLASH_API_ADDRESS
    {
        get { return GetSettingValue_string("UNSPLASH_API_ADDRESS", "https://api.unsplash.com/"); }
    }
    public static string UnsplashSearchPhotoEndpoint
    {
        get { return GetSettingValue_string("UnsplashSearchPhotoEndpoint", "search/photos"); }
    }
    public static string UnsplashAccessKey
    {
        get { return GetSettingValue_string("UnsplashAccessKey", "<UNSPLASH_ACCESS_KEY>"); }
    }

    #region Certificate

    /// <summary>
    /// Company details for certificates are each read from their own key as plain text; nothing
    /// here checks their format.
    /// </summary>
    public static string COMPANY_NAME
    {
        get { return GetSettingValue_string("COMPANY_NAME", ""); }
    }

    public static string COMPANY_ADDRESS
    {
        get { return GetSettingValue_string("COMPANY_ADDRESS", ""); }
    }

    public static string COMPANY_EMAIL
    {
        get { return GetSettingValue_string("COMPANY_EMAIL", ""); }
    }

    public static string COMPANY_PHONE
    {
        get { return GetSettingValue_string("COMPANY_PHONE", ""); }
    }

    public static string COMPANY_SIRET
    {
        get { return GetSettingValue_string("COMPANY_SIRET", ""); }
    }

    public static string COMPANY_NAF
    {
        get { return GetSettingValue_string("COMPANY_NAF", ""); }
    }

    /// <summary>
    /// Numéro de déclaration d'organisme de formation
    /// </summary>
    public static string COMPANY_DECLARATION_NUMBERID
    {
        get { return GetSettingValue_string("COMPANY_DECLARATION_NUMBERID", ""); }
    }
    #endregion


    /// <summary>
    /// These are the directory login settings. The service account is given as separate uid, ou and
    /// o parts plus a password, and the connection is given by path, port, protocol version, auth
    /// type and SSL flag.
    /// </summary>
    public static string LDAP_CONNEXION_ACCOUNT_UID
    {
        get { return GetSettingValue_string("LdapConnexionAccountUid", ""); }
    }

    public static string LDAP_CONNEXION_ACCOUNT_OU
    {
        get { return GetSettingValue_string("LdapConnexionAccountOu", ""); }
    }

    public static string LDAP_CONNEXION_ACCOUNT_O
    {
        get { return GetSettingValue_string("LdapConnexionAccountO", ""); }
    }

    public static string LDAP_CONNEXION_ACCOUNT_PWD
    {
        get { return GetSettingValue_string("LdapConnexionAccountPwd", ""); }
    }

    public static int LDAP_CONNEXION_AUTHTYPE
    {
        get { return GetSettingValue_int("LdapConnexionAuthType", 1); }
    }

    public static bool LDAP_CONNEXION_SSL_ACTIVE
    {
        get { return GetSettingValue_bool("LdapConnexionSslActive", true); }
    }

    public static string LDAP_CONNEXION_PATH
    {
        get { return GetSettingValue_string("LdapConnexionPath", ""); }
    }

    public static int LDAP_CONNEXION_PORT
    {
        // Port 636 is the standard port for LDAP over SSL, matching the SSL flag's default of
        // true; switching SSL off does not change this port.
        get { return GetSettingValue_int("LdapConnexionPort", 636); }
    }

    public static int LDAP_CONNEXION_PROTOCOL
    {
        // The default of 3 matches version 3 of the LDAP protocol.
        get { return GetSettingValue_int("LdapConnexionProtocolVersion", 3); }
    }

    /// <summary>
    /// The SAML settings are text values (recipient, issuer, domain, provider name and destination)
    /// plus disk paths to a key file, a public certificate and a metadata XML, with separate
    /// password keys for the first two.
    /// </summary>
    public static string SAML_RECIPIENT
    {
        get { return GetSettingValue_string("SAML_RECIPIENT", "https://site.platform.example/Presentation/Authenticate/SAMLResponse"); }
    }

    public static string SAML_ISSUER
    {
        get { return GetSettingValue_string("SAML_ISSUER", "SAML2"); }
    }

    public static string SAML_DOMAIN
    {
        get { return GetSettingValue_string("SAML_DOMAIN", "https://site.platform.example/"); }
    }

    public static string SAML_PROVIDERNAME
    {
        get { return GetSettingValue_string("SAML_PROVIDERNAME", "https://site.platform.example/SAML2"); }
    }

    public static string SAML_DESTINATION
    {
        get { return GetSettingValue_string("SAML_DESTINATION", "https://idp.example/platform_sp"); }
    }

    /// <summary>
    /// The default names a .p12 file although the key says PFX; both extensions denote the same
    /// PKCS#12 container format.
    /// </summary>
    public static string SAML_FILEPFX
    {
        get { return GetSettingValue_string("SAML_FILEPFX", "D:\\Platform\\certificate\\_____SAML_SP_PRD.p12"); }
    }

    public static string SAML_PASSWORDPFX
    {
        get { return GetSettingValue_string("SAML_PASSWORDPFX", ""); }
    }

    public static string SAML_X509CERT
    {
        get { return GetSettingValue_string("SAML_X509CERT", "D:\\Platform\\certificate\\_____SAML_CLIENT_PRD-pub.cer"); }
    }

    public static string SAML_X509CERTPASSWORD
    {
        get { return GetSettingValue_string("SAML_X509CERTPASSWORD", ""); }
    }

    public static string SAML_METADATAXML
    {
        get { return GetSettingValue_string("SAML_METADATAXML", "D:\\Platform\\certificate\\clientmetadata-pub.xml"); }
    }

    public static string SAML_LICENSE_KEY
    {
        get { return GetSettingValue_string("SAML_LICENSE_KEY", "<SAML_LICENSE_KEY>"); }
    }

    public static string SAML_X509Certificate2RequestData
    {
        get { return GetSettingValue_string("SAML_X509Certificate2RequestData", ""); }
    }

    public static string SAML_X509Certificate2ResponseData
    {
        get { return GetSettingValue_string("SAML_X509Certificate2ResponseData", ""); }
    }


    /// <summary>
    /// Rapports d'organisation appartenant aux responsables d'organisation
    /// </summary>
    public static string RESP_ORG_REPORTS
    {
        // This is a comma-separated list of SQL report file names; some carry double-underscore
        // markers such as __RESOURCE__ and __SCORMUSER__ inside the name.
        get { return GetSettingValue_string("RESP_ORG_REPORTS", "resource-assignment-list.sql,resource-history__RESOURCE__.sql,user-history__SCORMUSER__.sql,registration-list.sql,session-list.sql,learning-path-assignement.sql,learning-path-assignement__LEARNINGPATH__.sql,user-detailed-list.sql,organization-resource-assignment.sql"); }
    }

    /// <summary>
    /// Rapports d'organisation appartenant aux managers
    /// </summary>
    public static string MANAGER_REPORTS
    {
        // The default is exactly the first five entries of the RESP_ORG_REPORTS default. The two
        // keys are separate, so editing one list leaves the other as it is.
        get { return GetSettingValue_string("MANAGER_REPORTS", "resource-assignment-list.sql,resource-history__RESOURCE__.sql,user-history__SCORMUSER__.sql,registration-list.sql,session-list.sql"); }
    }

    #region PlanificationTaches

    /// <summary>
    /// This reads an int setting. A missing key keeps pDefault, and any text that int.Parse rejects
    /// also returns pDefault. For example, '12' gives 12, while '7.5' or '1e4' throws inside the
    /// try and the default comes back.
    /// </summary>
    public static int GetSettingValue_int(string pKey, int pDefault)
    {
        int _value = pDefault;

        // AppSettings returns null for a missing key, so only a key that is present reaches the
        // parse.
        if (System.Configuration.ConfigurationManager.AppSettings[pKey] != null)
        {
            try
            {
                // int.Parse uses the current culture and the integer style, so surrounding
                // whitespace is accepted but a decimal point or exponent is not. A value beyond
                // the int range throws OverflowException and also lands in the catch.
                _value = int.Parse(System.Configuration.ConfigurationManager.AppSettings[pKey]);
            }
            catch (Exception ex)
            {
                // Parse threw before the assignment in the try completed, so the result stays
                // pDefault. Every exception type is caught here, not only format errors.
                _value = pDefault;
            }
        }

        return _value;
    }

    /// <summary>
    /// This has the same shape as the int reader, with double.Parse in place of int.Parse.
    /// </summary>
    public static double GetSettingValue_double(string pKey, double pDefault)
    {
        double _value = pDefault;

        if (System.Configuration.ConfigurationManager.AppSettings[pKey] != null)
        {
            try
            {
                // double.Parse reads with the current culture and allows thousands separators, so
                // '0,5' under en-US gives 5, not 0.5. Under a culture with a comma decimal
                // separator, '0.5' is rejected and pDefault returns.
                _value = double.Parse(System.Configuration.ConfigurationManager.AppSettings[pKey]);
            }
            catch (Exception ex)
            {
                _value = pDefault;
            }
        }

        return _value;
    }
    /// <summary>
    /// This is the decimal twin of the double reader and is used for the sitemap priorities.
    /// decimal.Parse follows the same culture rules, so '0.80' parses as intended only where the
    /// dot is the decimal separator.
    /// </summary>
    public static decimal GetSettingValue_decimal(string pKey, decimal pDefault)
    {
        decimal _value = pDefault;

        if (System.Configuration.ConfigurationManager.AppSettings[pKey] != null)
        {
            try
            {
                _value = decimal.Parse(System.Configuration.ConfigurationManager.AppSettings[pKey]);
            }
            catch (Exception ex)
            {
                _value = pDefault;
            }
        }

        return _value;
    }
    /// <summary>
    /// Retrieves app setting string value along with string default value if value does not exist in a map
    /// </summary>
    /// <param name="pKey">setting key</param>
    /// <param name="pDefault">default value used if setting does not exist in a map</param>
    /// <returns>setting value or default value used</returns>
    public static string GetSettingValue_string(string pKey, string pDefault)
    {
        // The result starts as pDefault, which is kept when the key is absent.
        string _value = pDefault;

        if (System.Configuration.ConfigurationManager.AppSettings[pKey] != null)
        {
            try
            {
                // A present value is taken exactly as written, with no trimming or checks.
                _value = System.Configuration.ConfigurationManager.AppSettings[pKey];
            }
            catch (Exception ex)
            {
                _value = pDefault;
            }
        }

        // The read value and pDefault are both passed to galrovex.Utils.Nvl, whose return value
        // becomes the final result.
        _value = galrovex.Utils.Nvl(_value, pDefault);

        return _value;
    }

    /// <summary>
    /// Retrieves app setting boolean value along with boolean default value if value does not exist in a map
    /// </summary>
    /// <param name="pKey">setting key</param>
    /// <param name="pDefault">default value used if setting does not exist in a map</param>
    /// <returns>setting value or default value used</returns>
    public static bool GetSettingValue_bool(string pKey, bool pDefault)
    {
        // _value holds pDefault only while the key is absent or until TryParse runs.
        bool _value = pDefault;

        if (System.Configuration.ConfigurationManager.AppSettings[pKey] != null)
        {
            // There is no try/catch, because TryParse does not throw. However, it writes false
            // into _value whenever it fails, so a present key that is not 'true' or 'false' gives
            // false even when pDefault is true.
            bool.TryParse(System.Configuration.ConfigurationManager.AppSettings[pKey], out _value);
        }

        return _value;
    }

    #endregion

    #region JWT
    public static string JWT_APPLICATION_SECRET
    {
        // A secret has no default: it comes from the settings alone, or is null.
        get { return GetSettingValue_string("JWT_APPLICATION_SECRET", null); }
    }

    public static string JWT_APPLICATION_ISSUER
    {
        get { return GetSettingValue_string("JWT_APPLICATION_ISSUER", "JALTAREL"); }
    }

    /// <summary>
    /// This is a double, so fractional days can be configured, subject to the culture rules of
    /// GetSettingValue_double.
    /// </summary>
    public static double JWT_APPLICATION_TOKEN_EXPIRES_DAYS
    {
        get { return GetSettingValue_double("JWT_APPLICATION_TOKEN_EXPIRES_DAYS", 3); }
    }
    #endregion

    #region Webservice Lucca RH

    public static string LuccaUrl
    {
        get { return GetSettingValue_string("LuccaUrl", "https://platform-learning.lucca-tenant.example/"); }
    }

    public static string LuccaApiKey
    {
        get { return GetSettingValue_string("LuccaApiKey", "<LUCCA_API_KEY>"); }
    }

    #endregion

    public static string SIGNATURE_COLUMN_NAME_IN_REPORTS
    {
        get { return GetSettingValue_string("SIGNATURE_COLUMN_NAME_IN_REPORTS", "Signature"); }
    }

    #region OpenIdConnect

    public static string USER_INFO_URI
    {
        // The user info endpoint used with OpenID Connect is read as plain text from its own key.
        get { return GetSettingValue_string("user_info_uri", "https://api.sso-client-c.example/userinfo"); }
    }
    #endregion

    /// <summary>
    /// The flag and SINGLE_PAGE_URL are separate keys; the URL has a value even while the flag is
    /// false.
    /// </summary>
    public static bool SINGLE_PAGE_REDIRECT_ENABLED
    {
        get { return GetSettingValue_bool("SINGLE_PAGE_REDIRECT_ENABLED", false); }
    }

    public static string SINGLE_PAGE_URL
    {
        get { return GetSettingValue_string("SINGLE_PAGE_URL", "/singlepage/coming-soon"); }
    }

    public static bool CREATE_USER_ON_SUBSCRIPTION_ENABLED
    {
        get { return GetSettingValue_bool("CREATE_USER_ON_SUBSCRIPTION_ENABLED", false); }
    }

    /// <summary>
    /// Couleur du thème par défaut du portail
    /// </summary>
    public static string DEFAULT_THEME_COLOR
    {
        // The six-digit hex default is a plain string; nothing here checks that a configured value
        // is a colour.
        get { return GetSettingValue_string("DEFAULT_THEME_COLOR", "#000000"); }
    }

    public static string GTMId
    {
        // Like the secrets, this passes null as its default, so for a missing key the result is
        // whatever galrovex.Utils.Nvl returns for two nulls.
        get { return GetSettingValue_string("GTMId", null); }
    }
}
}
