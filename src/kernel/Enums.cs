using System;
using System.ComponentModel;
using System.Reflection;

namespace kernel
{
    /// <summary>
    /// Shared codes for the platform. The numeric values are what gets stored and exchanged, so
    /// existing members must keep their numbers.
    /// </summary>
    public static class Enums
    {
        #region ERRORCODE

        /// <summary>
        /// Définit les code d'erreur utilisés par la page redirectErrorCode.aspx
        /// </summary>
        public enum ErrorCode
        {
            /// <summary>
            /// Utilisateur non abonné
            /// </summary>
            Permission = 1,

            /// <summary>
            /// Page non trouvée
            /// </summary>
            Resource = 2,

            /// <summary>
            /// Accès à la page non autorisée
            /// </summary>
            PermissionAccess = 3,

            /// <summary>
            /// Page innacessible
            /// </summary>
            InaccessiblePage = 4,

            /// <summary>
            /// Page non trouvée
            /// </summary>
            NotFoundPage = 5
        }

        #endregion ERRORCODE


        #region ENUMS

        /// <summary>
        /// Sort or selection order for resource searches.
        /// </summary>
        public enum SearchResourceKind
        {
            MostViewed = 1,
            MostRecent = 2,
            BestRated = 3,
            Alphabetical = 4
        }

        public enum ResourceKind
        {
            Capsule = 1,
            Module = 2,
            LearningPath = 3,
            Community = 4,
            ThematicPage = 5,
            CallForProject = 6,
            GoodPractice = 7,
            Book = 8,
            DocumentDatabase = 9,
            /// <summary>
            /// Same number as DocumentDatabase + 1 elsewhere. The member name is spelled as used by
            /// the callers, so it cannot be renamed.
            /// </summary>
            SummayHomework = 10
        }

        /// <summary>
        /// Starts at 0, so an unset int field reads as User.
        /// </summary>
        public enum MemberType
        {
            User = 0,
            Instructor = 1,
            Admin = 2
        }

        /// <summary>
        /// Les types de fichier médias
        /// </summary>
        public enum MediaKind
        {
            /// <summary>
            /// Fichier vidéo
            /// </summary>
            Video = 1,

            /// <summary>
            /// Image
            /// </summary>
            Image = 2,

            /// <summary>
            /// Pack du standard SCORM
            /// </summary>
            Scorm = 3,

            /// <summary>
            /// Fichier PDF
            /// </summary>
            Pdf = 4,

            /// <summary>
            /// Fichier Word, Excel, Powerpoint ...
            /// </summary>
            Document = 5,

            /// <summary>
            /// Fichier Word, Excel, Powerpoint ...
            /// </summary>
            Attachment = 5,

            /// <summary>
            /// Document convocation, certificat, ...
            /// </summary>
            ProjectMemberDocuments = 6,

            /// <summary>
            /// Document feuille emargement
            /// </summary>
            SignatureSheet = 7,

            /// <summary>
            /// iframe
            /// </summary>
            Iframe = 8
        }

        /// <summary>
        /// Where an uploaded file is attached. This is a separate numbering from MediaKind: Scorm
        /// is 5 here and 3 there.
        /// </summary>
        public enum UploadTargetKind
        {
            /// <summary>
            /// ProjectMember
            /// </summary>
            ProjectMember = 1,

            /// <summary>
            /// Resource
            /// </summary>
            Resource = 2,

            /// <summary>
            /// Message
            /// </summary>
            Message = 3,

            /// <summary>
            /// Numbers 4 to 7 have no doc comment but are used like the first three.
            /// </summary>
            Document = 4,

            Scorm = 5,

            Iframe = 6,

            SummaryHomeworkResponse = 7
        }

        /// <summary>
        /// Les niveaux d'erreur
        /// </summary>
        public enum LogLevel
        {
            /// <summary>
            /// Information
            /// </summary>
            Information = 100,
            /// <summary>
            /// Avertissement
            /// </summary>
            Warning = 75,
            /// <summary>
            /// Erreur
            /// </summary>
            Error = 50,
            /// <summary>
            /// Exception
            /// </summary>
            Exception = 25,
            /// <summary>
            /// Niveau de log par défaut
            /// </summary>
            Default = 75,
            /// <summary>
            /// Les messages de log étrangers
            /// </summary>
            Always = 0
        }

        /// <summary>
        /// Vérification de la signature électronique
        /// </summary>
        public enum SignatureType
        {
            /// <summary>
            /// Trainee and Trainer are the user's electronic signature in each role. Document means
            /// the signature is an image. Free is the electronic signature the organization
            /// specifies.
            /// </summary>
            Trainee = 1, //Stakeholder's signature is the electronic signature of the user in the trainee role
            Trainer = 2, //Stakeholder's signature is the electronic signature of the user in the trainee trainer
            Document = 3, //Stakeholder's signature is the image of his signature
            Free = 4 //Stakeholder's signature is the electronic signature that the org speicifes in absolute
        }

        /// <summary>
        /// Le type de sous domains
        /// </summary>
        public enum Environment
        {
            /// <summary>
            /// Env non défini
            /// </summary>
            NotDefined = -1,

            /// <summary>
            /// Env développement
            /// </summary>
            Debug = 0,

            /// <summary>
            /// Env recette
            /// </summary>
            Int = 1,

            /// <summary>
            /// Env recette
            /// </summary>
            Sta = 2,

            /// <summary>
            /// Env preprod
            /// </summary>
            Preprod = 3,

            /// <summary>
            /// Env spécifique
            /// </summary>
            Prod = 4
        }

        /// <summary>
        /// Le code rendu par l'exécutable
        /// </summary>
        public enum ExitCode
        {
            /// <summary>
            /// Fonction correctement exécutée
            /// </summary>
            Success = 1,

            /// <summary>
            /// exécutable appelé avec des paramètres incorrects
            /// </summary>
            BadInterfaceCall = -1,

            /// <summary>
            /// Erreur pendant l'exécution de la fonction
            /// </summary>
            Error = -2
        }

        /// <summary>
        /// Le code rendu par le scanner
        /// </summary>
        public enum ScanResult
        {
            /// <summary>
            /// Antivirus absent du serveur
            /// </summary>
            AntivirusNotFound = -1,

            /// <summary>
            /// Aucune menace trouvée
            /// </summary>
            NoThreatFound = 0,

            /// <summary>
            /// Fichier introuvable
            /// </summary>
            FileNotFound = 1,

            /// <summary>
            /// Virus trouvé
            /// </summary>
            ThreatFound = 2,

            /// <summary>
            /// Erreur
            /// </summary>
            Error = 3
        }
        /// <summary>
        /// Type du status d'invitation à la session
        /// </summary>
        public enum SessionStatus
        {
            /// <summary>
            /// Invitation lifecycle: PENDING then ACCEPTED or REFUSED. PENDINGDECISION is the
            /// waiting list. CANCELREQ is a request from the employee that the admin or instructor
            /// turns into CANCELED.
            /// </summary>
            PENDING = 1, //En attente de confirmation de l'utilisateur
            REFUSED = 2, //Refuser par l'utilisateur
            ACCEPTED = 3, //Accepter par l'utilisateur
            PENDINGDECISION = 4, //Liste d'attente
            CANCELED = 5, //Annulée par l'admin ou l'intervenant
            CANCELREQ = 6 //Demande d'annulation envoyée par le salarié
        }

        /// <summary>
        /// Type du status d'invitation à la session
        /// </summary>
        public enum IdeaAsgnStatus
        {
            /// <summary>
            /// REFUSED is 0 and 2 is not used, so these values do not line up with SessionStatus.
            /// </summary>
            REFUSED = 0, //Refuser par l'utilisateur
            PENDING = 1, //En attente de confirmation de l'utilisateur
            /// <summary>
            /// Single letters as they stand. They keep their numbers 3 to 6 whatever they mean.
            /// </summary>
            I = 3,
            P = 4,
            F = 5,
            C = 6,
            CANCELED = 7
        }

        /// <summary>
        /// Bit flags. A definition can apply to several object kinds at once, e.g. Capsule | Module
        /// = 3. New members must take the next power of two (8192).
        /// </summary>
        [Flags]
        public enum ExtPropDefKind
        {
            Capsule = 1,
            Module = 2,
            Spoc = 4,
            ProjectMember = 8,
            Thematic = 16,
            Article = 32,
            Session = 64,
            Promotion = 128,
            Organization = 256,
            Book = 512,
            SinglePage = 1024,
            DocumentDatabase = 2048,
            SummayHomework = 4096
        }
        /// <summary>
        /// NotDefined is 0, so an unset value never matches a real kind.
        /// </summary>
        public enum ScormStatType
        {
            NotDefined = 0, //Not Defined
            Module = 1, //Evolution of the trainee in a module
            User = 2 //Evolution of the instructor in a module
        }
        /// <summary>
        /// Le type d'initialisation de la session
        /// </summary> 
        public enum SessionKind
        {
            /// <summary>
            /// Type "Session"
            /// </summary> 
            Session = 1,
            /// <summary>
            /// Type "Promotion"
            /// </summary>         
            Promotion = 2
        }
        /// <summary>
        /// Bit flags. The Description holds a short status code, or a text key for NotStated, which
        /// is the value read back by the description-based lookup. NotStated is 1, not 0, so "no
        /// flag" is a separate state from "not started".
        /// </summary>
        [Flags]
        public enum ResourceTrainingStatus
        {
            [Description("tNotStarted")]
            NotStated = 1,
            [Description("I")]
            Incomplete = 2,
            [Description("C")]
            Completed = 4,
            [Description("P")]
            Passed = 8,
            [Description("F")]
            Failed = 16,
            [Description("PC")]
            Pending = 32
        }

        /// <summary>
        /// Not flags, unlike ResourceTrainingStatus. Each Description is a localized text key.
        /// </summary>
        public enum ResourceProgress
        {
            [Description("tNotStarted")]
            NotStarted = 0,
            [Description("tInProgress")]
            InProgress = 1,
            [Description("tCompleted")]
            Completed = 2
        }

        /// <summary>
        /// Each Description is a text key. The member names differ from the keys (Destination uses
        /// "tGroup", ProjectMember uses "tCollaborator"), so look up by value, not by name.
        /// </summary>
        public enum ResourceTrainingAssignerKind
        {
            [Description("tAutoRegistration")]
            SelfRegistration = 1,
            [Description("tOrganization")]
            Organization = 2,
            [Description("tGroup")]
            Destination = 3,
            [Description("tCollaborator")]
            ProjectMember = 4
        }

        public enum ResourceTrainingKind
        {
            All = 1,
            Todo = 2,
            Current = 3,
            Done = 4,
            TodoAndCurrent = 5,
            Archived = 6
        }

        public enum InstructorStatus
        {
            Unavailable = 0,
            Available = 1,
            MissingCompetency = 2
        }

        public enum InstructorType
        {
            Intern = 0,
            Extern = 1
        }

        /// <summary>
        /// Specific is negative so it can never collide with a numbered standard document.
        /// </summary>
        public enum DocumentType
        {
            NotDefined = 0, // Pas défini
            SignatureSheet = 1,//1 Feuille d'émargement"
            Convocation = 2,//2 Convocation" 
            Certificate = 3,//3 Certificat de réussite"
            ConventionSheet = 4,//4 Convention de formation professionnelle"
            Attendance = 5,//5 Attestation d'assiduité"
            Specific = -10
        }

        /// <summary>
        /// Descriptions mix text keys ("STUDIO_...") and literal labels ("The Tutorials"). The key
        /// and the member name do not always match, e.g. EvaluateAcquaintance uses
        /// STUDIO_TEST_KNOWLEDGE. Keep the numbers as stored.
        /// </summary>
        public enum TemplateKind
        {
            [Description("Free")]
            Free = 0,
            [Description("STUDIO_GIVE_SENS")]
            GiveSense = 1,
            [Description("STUDIO_BRING_KNOWLEDGE")]
            BrindKnowledge = 2,
            [Description("STUDIO_TEST_KNOWLEDGE")]
            EvaluateAcquaintance = 3,
            [Description("STUDIO_EVALUATE_COMPETENCY")]
            TestKnowledge = 4,
            [Description("STUDIO_QUICK_ESSENTIAL")]
            Quick = 5,
            [Description("The Tutorials")]
            Turorial = 6,
            [Description("The Word of expert")]
            ExpertWord = 7,
            [Description("STUDIO_SCORMS")]
            Scorm = 8,
            [Description("The Micro learning")]
            MicroLearning = 9,
            [Description("STUDIO_ADVANCED_TEMPLATES")]
            Advanced = 10
        }

        public enum StudioCreateKind
        {
            /// <summary>
            /// Création par Baeautiful AI
            /// </summary>
            Beautiful_AI = 1
        }
        public enum StudioObjectType
        {
            /// <summary>
            /// Modèle
            /// </summary>
            Template = 1,
            /// <summary>
            /// Media
            /// </summary>
            Media = 2,
            /// <summary>
            /// Séquencement
            /// </summary>
            Chained = 3,
            /// <summary>
            /// Activité
            /// </summary>
            Spoc = 4
        }

        public enum CompetencyType
        {
            [Description("tHardSkill")]
            HardSkill = 1,
            [Description("tSoftSkill")]
            SoftSkill = 2

        }
        public enum FilterPlanning
        {
            Former = 1,
            Place = 2,
            Resource = 3
        }

        /// <summary>
        /// Bit flags. Recipient groups combine, e.g. WaitingUser | AcceptedUser = 10. None = 0
        /// means no recipient group.
        /// </summary>
        [Flags]
        public enum AnimationPlanDestinationKind
        {
            None = 0,
            AllUser = 1,
            WaitingUser = 2,
            RefusedUser = 4,
            AcceptedUser = 8
        }

        /// <summary>
        /// Bit flags. A member can hold several roles, e.g. Instructor | Manager = 5. Test a role
        /// with a bit mask, not with equality.
        /// </summary>
        [Flags]
        public enum ProjectMemberRole
        {
            [Description("tNone")]
            None = 0,    //none
            [Description("tInstructor")]
            Instructor = 1,  //intructor
            [Description("tReferent")]
            Referent = 2,    //referent
            [Description("tManager")]
            Manager = 4,  //administrator
            [Description("tOrganizationInChargeOf")]
            OrganizationInChargeOf = 8,
            [Description("tSupervisor")]
            Supervisor = 16,
        }

        /// <summary>
        /// Which population an autocomplete query returns. The numbers are passed by callers, so
        /// they must not shift.
        /// </summary>
        public enum AutoCompleteKind
        {
            All = 1,         //Tout
            Admin = 2,      //Les membres administrateurs
            ManagedUsers = 3,   //Les utilisateurs gérés par l'administrateur alvovik
            SpocSession = 4,    //Les animateurs et les participants d'une activité
            Resources = 5,      //Tous les ressources
            SynchronousResources = 6,      //Les ressources synchrones
            LearningPathResources = 7,      //Les parcours pédagogiques
            OrganizationInChargeOfUsers = 8,    //Les utilisateurs gérés par les chargés d'organization
            Organizations = 9,
            CustomerFakeConnect = 10,
            CustomerRGPD = 11,    //All customer (Partner) for RGPD alert for admin
            Themes = 12,        //All thematics
            Supervisor = 13
        }

        public enum PlaceType
        {
            [Description("tSessionsPlaces")]
            SessionLocation = 0
        }

        public enum ProjectKind
        {
            Standalone = 1,
            Learn = 2,
            Share = 3,
            Community = 4,
            ProjectCommunity = 5
        }

        public enum SignatureCreatorType
        {
            /// <summary>
            /// Etipi
            /// </summary>
            Etipi = 1,
            /// <summary>
            /// WebService
            /// </summary>
            WebService = 2
        }

        public enum TagEditorKind
        {
            /// <summary>
            /// Only one editor kind exists. The value 1 is what callers pass.
            /// </summary>
            ManagedUsers = 1 //Alvovik admin
        }

        /// <summary>
        /// NotDefined is 0, so a default value never targets a real audience.
        /// </summary>
        public enum MessageType
        {
            NotDefined = 0, //Not Defined
            SpocSession = 1, //Message for instructors and learners of the session
            Session = 2, //Message for learners of the session
            Event = 3, //Message for users registered for the event
            Article = 4, //Message for article viewers
            Section = 5, //Message for section viewers
            SpocMission = 6 //Message for mission's collaborators
        }

        /// <summary>
        /// NotDefined is 0, so an unset value never points at a real object.
        /// </summary>
        public enum ObjectType
        {
            NotDefined = 0, //Not Defined
            Spoc = 1, //Object is a session
            Idea = 2, //Object is an idea
            Message = 3, //Object is a message
            Article = 4, // Object is an article
            Section = 5 // Object is a section
        }

        public enum EventRegistrationAttendance
        {
            NotDefined = 0,
            Present = 1,
            NotPresent = 2
        }

        public enum RecommendationKind
        {
            Resource = 1,
            Article = 2
        }

        public enum OrganizationMemberRole
        {
            [Description("tUser")]
            User = 0,
            [Description("tInChargeOf")]
            InChargeOf = 1, //responsable,
            [Description("tSupervisor")]
            Supervisor = 2, //responsable
        }

        /// <summary>
        /// Bit flags. A resource can carry several system tags, e.g. Digital | Scorm = 9. The next
        /// member must be 2048.
        /// </summary>
        [Flags]
        public enum SystemTagType
        {
            [Description("tDigital")]
            Digital = 1,
            [Description("tSynchronous")]
            Synchronous = 2,
            [Description("tLearningPath")]
            LearningPath = 4,
            [Description("tScorm")]
            Scorm = 8,
            [Description("tThematic")]
            Thematic = 16,
            [Description("tArticle")]
            Article = 32,
            [Description("tCallForProject")]
            CallForProject = 64,
            [Description("tGoodPractice")]
            GoodPractice = 128,
            [Description("tBookManagement")]
            Book = 256,
            [Description("tDocumentDatabase")]
            DocumentDatabase = 512,
            [Description("tSummayHomework")]
            SummayHomework = 1024
        }

        /// <summary>
        /// Starts at 0 with Quizz, so an unset value reads as Quizz. Each Description is the
        /// display label.
        /// </summary>
        public enum ModalityKind
        {
            [Description("Quizz")]
            Quizz = 0,
            [Description("Video")]
            Video = 1,
            [Description("Image")]
            Image = 2,
            [Description("Community")]
            Community = 3,
            [Description("Scorm")]
            Scorm = 4,
            [Description("H5P")]
            H5P = 5,
            [Description("Learning Path")]
            LearningPath = 6,
            [Description("Text")]
            Text = 7,
            [Description("Attachment")]
            Attachment = 8,
            [Description("Presentation")]
            Presentation = 9,
            [Description("Infographics")]
            Infographics = 10,
            [Description("Pdf")]
            Pdf = 11,
            [Description("Iframe")]
            Iframe = 12
        }

        /// <summary>
        /// None is -1 so that 0 stays a real service (Wbt).
        /// </summary>
        public enum ThirdPartyServices
        {
            None = -1,
            Wbt = 0,
            Syfadis = 1,
            Oracle = 2,
            LinkedinLearning = 3
        }

        /// <summary>
        /// Starts at 0, so an unset value reads as LongText.
        /// </summary>
        public enum QuestionType
        {
            [Description("tLongText")]
            LongText = 0,
            [Description("tMultipleChoice")]
            MultipleChoice = 1,
            [Description("tOpinionScale")]
            OpinionScale = 2,
            [Description("tMatrix")]
            Matrix = 3
        }

        /// <summary>
        /// The 0 member is called Null but its label is the "not started" text.
        /// </summary>
        public enum SummayHomeworkResponseStatus
        {
            [Description("tNotStarted")]
            Null = 0,
            [Description("tSummaryHomeworkStatusIncomplete")]
            Incomplete = 1,
            [Description("tSummaryHomeworkStatusPending")]
            Pending = 2,
            [Description("tSummaryHomeworkStatusPassed")]
            Passed = 3,
            [Description("tSummaryHomeworkStatusFailed")]
            Failed = 4
        }
        #endregion ENUMS
    }
}
