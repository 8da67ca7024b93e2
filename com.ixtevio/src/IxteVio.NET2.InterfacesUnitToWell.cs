namespace com.ixtevio
{
    using System;

    /// <summary>  Set of preferred units.
    /// </summary>

    [System.ComponentModel.Description("Set of preferred units.")]
    public interface IUnitMeasureSet
    {
        /// <summary>  Sets all units in the set to unitless.
        /// </summary>

        [System.ComponentModel.Description("Sets all units in the set to unitless.")]
        void setAllUnitless();

        /// <summary>  Returns the measurement types that have associations to non-null units.
        /// </summary>

        [System.ComponentModel.Description("Returns the measurement types that have associations to non-null units.\n" +
        " @return the measurement types of all measurements that have had unit associationsd established for the set\n"
        )]
        System.String[] getMeasureTypes();

        /// <summary>  Adds a new measure type / unit association to the set.
        /// </summary>

        [System.ComponentModel.Description("Adds a new measure type / unit association to the set. If a unit has already been " +
        "set for the specified measure type it is replaced by the new unit.\n" +
        " @param measureType the measure type that the unit is to be associated with\n" +
        " @param unit the unit to be associated with the measure type\n"
        )]
        void setUnit(System.String measureType, Unit unit);

        /// <summary>  Returns the unit associated with the specified measurment type.
        /// </summary>

        [System.ComponentModel.Description("Returns the unit associated with the specified measurment type.\n" +
        " @param measureType the measure type of the unit to be returned\n" +
        " @return The unit associated with the specified measure type. A null unit is retu" +
        "rned if no unit has been associated with the measure type.\n"
        )]
        Unit getUnit(System.String measureType);

        /// <summary>  This property has been deprecated. Use the getUnit and setUnit methods.
        /// </summary>

        [System.ComponentModel.Description("This property has been deprecated. Use the getUnit and setUnit methods.")]
        Unit frequencyUnit
        {
            // Deprecated accessor for one fixed measurement type. New code should reach the same
            // slot through getUnit/setUnit with a measure-type string, which also covers types
            // that have no named property.
            get;
            // Like setUnit, assigning here is expected to replace any unit already held for this
            // measurement type rather than add a second one.
            set;
        }

        /// <summary>  This property has been deprecated. Use the getUnit and setUnit methods.
        /// </summary>

        [System.ComponentModel.Description("This property has been deprecated. Use the getUnit and setUnit methods.")]
        Unit pressureUnit
        {
            // Deprecated. Use getUnit/setUnit with the pressure measure type, as the description
            // on this property says.
            get;
            // Deprecated setter. Prefer setUnit so every unit assignment goes through one path.
            set;
        }

        /// <summary>  This property has been deprecated. Use the getUnit and setUnit methods.
        /// </summary>

        [System.ComponentModel.Description("This property has been deprecated. Use the getUnit and setUnit methods.")]
        Unit temperatureUnit
        {
            // Deprecated. Use getUnit/setUnit for temperature.
            get;
            // Deprecated setter. Prefer setUnit.
            set;
        }

        /// <summary>  This property has been deprecated. Use the getUnit and setUnit methods.
        /// </summary>

        [System.ComponentModel.Description("This property has been deprecated. Use the getUnit and setUnit methods.")]
        Unit velocityUnit
        {
            // Deprecated. Use getUnit/setUnit for velocity.
            get;
            // Deprecated setter. Prefer setUnit.
            set;
        }

        /// <summary>  This property has been deprecated. Use the getUnit and setUnit methods.
        /// </summary>

        [System.ComponentModel.Description("This property has been deprecated. Use the getUnit and setUnit methods.")]
        Unit angleUnit
        {
            // Deprecated. Use getUnit/setUnit for angle.
            get;
            // Deprecated setter. Prefer setUnit.
            set;
        }

        /// <summary>  This property has been deprecated. Use the getUnit and setUnit methods.
        /// </summary>

        [System.ComponentModel.Description("This property has been deprecated. Use the getUnit and setUnit methods.")]
        Unit horizontalDistanceUnit
        {
            // Deprecated. Horizontal and vertical distance are separate properties here, so a
            // change to one does not touch the other.
            get;
            // Deprecated setter. Prefer setUnit.
            set;
        }

        /// <summary>  This property has been deprecated. Use the getUnit and setUnit methods.
        /// </summary>

        [System.ComponentModel.Description("This property has been deprecated. Use the getUnit and setUnit methods.")]
        Unit densityUnit
        {
            // Deprecated. Use getUnit/setUnit for density.
            get;
            // Deprecated setter. Prefer setUnit.
            set;
        }

        /// <summary>  This property has been deprecated. Use the getUnit and setUnit methods.
        /// </summary>

        [System.ComponentModel.Description("This property has been deprecated. Use the getUnit and setUnit methods.")]
        Unit massUnit
        {
            // Deprecated. Use getUnit/setUnit for mass.
            get;
            // Deprecated setter. Prefer setUnit.
            set;
        }

        /// <summary>  This property has been deprecated. Use the getUnit and setUnit methods.
        /// </summary>

        [System.ComponentModel.Description("This property has been deprecated. Use the getUnit and setUnit methods.")]
        Unit porosityUnit
        {
            // Deprecated. Use getUnit/setUnit for porosity.
            get;
            // Deprecated setter. Prefer setUnit.
            set;
        }

        /// <summary>  This property has been deprecated. Use the getUnit and setUnit methods.
        /// </summary>

        [System.ComponentModel.Description("This property has been deprecated. Use the getUnit and setUnit methods.")]
        Unit timeUnit
        {
            // Deprecated. Use getUnit/setUnit for time.
            get;
            // Deprecated setter. Prefer setUnit.
            set;
        }

        /// <summary>  This property has been deprecated. Use the getUnit and setUnit methods.
        /// </summary>

        [System.ComponentModel.Description("This property has been deprecated. Use the getUnit and setUnit methods.")]
        Unit volumeUnit
        {
            // Deprecated. Use getUnit/setUnit for volume.
            get;
            // Deprecated setter. Prefer setUnit.
            set;
        }

        /// <summary>  This property has been deprecated. Use the getUnit and setUnit methods.
        /// </summary>

        [System.ComponentModel.Description("This property has been deprecated. Use the getUnit and setUnit methods.")]
        Unit areaUnit
        {
            // Deprecated. Use getUnit/setUnit for area.
            get;
            // Deprecated setter. Prefer setUnit.
            set;
        }

        /// <summary>  This property has been deprecated. Use the getUnit and setUnit methods.
        /// </summary>

        [System.ComponentModel.Description("This property has been deprecated. Use the getUnit and setUnit methods.")]
        Unit verticalDistanceUnit
        {
            // Deprecated. IWell's water-depth description refers to a default vertical-distance
            // unit, so a change here may also affect the unit used for default water depths.
            get;
            // Deprecated setter. Prefer setUnit. After setAllUnitless, a getter may return a
            // unitless unit rather than the unit last set.
            set;
        }
    }

    /// <summary>  Contains preferences that are applicable across sessions for an IxteVio user.
    /// </summary>

    [System.ComponentModel.Description("Contains preferences that are applicable across sessions for an IxteVio user.")]
    public interface IUser : IPropertyObject
    {
        /// <summary>  Return true if the remote object has not been initialized.
        /// </summary>

        [System.ComponentModel.Description("Returns true if the remote object has not been initialized.")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool isNil();

        /// <summary>  Returns a list of Session information (name, description, project set,
        /// creation date and last modified date) available to the user.
        ///
        /// An empty array (size = 0) will be returned if no Sessions are available to the user.
        /// </summary>

        [System.ComponentModel.Description("Returns a list of Session information (name, description, project set, creation d" +
        "ate and last modified date) available to the user.\n" +
        "An empty array (size = 0) will be returned if no Sessions are available to the u" +
        "ser."
        )]
        SessionInfo[] getSessionInfo();

        /// <summary>  Return the User's (by IxteVio-assigned) ID number.
        /// </summary>

        [System.ComponentModel.Description("Return the User's (by IxteVio-assigned) ID number.")]
        int getID();

        /// <summary>  Return the User's Master account login.
        /// </summary>

        [System.ComponentModel.Description("Return the User's Master account login.")]
        System.String getMasterLogin();

        /// <summary>  Return the name of the User's Master account host.
        /// </summary>

        [System.ComponentModel.Description("Return the name of the User's Master account host.")]
        System.String getMasterHost();

        /// <summary>  Return the unique name of the User's (in this IxteVio installation) unique name.
        /// </summary>

        [System.ComponentModel.Description("Return the unique name of the User's (in this IxteVio installation) unique name" +
        "."
        )]
        System.String getUserName();

        /// <summary>  Return a description of the user.
        /// </summary>

        [System.ComponentModel.Description("Return a description of the user.")]
        System.String getDescription();

        /// <summary>  Return a list of the User's aliases.
        /// </summary>

        [System.ComponentModel.Description("Return a list of the User's aliases.")]
        AliasInfo[] getUserAliases();

        /// <summary>  Return, for all visible ProjectSets within IxteVio, a list of
        /// ProjectSetInfo objects to the user.
        /// An empty array (size = 0) will be returned if no ProjectSets are available.
        /// </summary>

        [System.ComponentModel.Description("Return, for all visible ProjectSets within IxteVio, a list of ProjectSetInfo obj" +
        "ects to the user. An empty array (size = 0) will be returned if no ProjectSets" +
        " are available."
        )]
        ProjectSetInfo[] getProjectSetInfo();

        /// <summary>  Set the user's description.
        /// </summary>

        [System.ComponentModel.Description("Set the user's description.\n" +
        " @param description the new description of the user."
        )]
        void setDescription(System.String description);
    }

    /// <summary>  Provides methods pertaining to the User class.
    /// </summary>
	
    [System.ComponentModel.Description("Provides methods pertaining to the User class.")]
    public interface IUserClass
    {
        /// <summary>  Return an galrinia_User object from the user's login id.
        /// </summary>
		
        [System.ComponentModel.Description("Return an galrinia_User object from the user's login id.\n" +
        " @throws Exception failed to create a user object. For example: an alias is not" +
        " registered for this account or  couldn't connect to my IxteVio user server.")]
        User getLocalUser();

        /// <summary>  Return all users known to the IxteVio installation.
        /// </summary>
		
        [System.ComponentModel.Description("Return all users known to the IxteVio installation.")]
        UserInfo[] getRegisteredUsers();

        /// <summary>  Register, within IxteVio, a new User from the user's login id
        /// and provided password.
        /// </summary>
		
        [System.ComponentModel.Description("Register, within IxteVio, a new User from the user's login id and provided pass" +
        "word.\n" +
        " @param masterPassWord the user provided password.\n" +
        " @throws Exception failed to register user. For example: provided password is no" +
        "t correct for the current user's login id or couldn't connect to my IxteVio " +
        "user server.")]
        void registerLocalUser(System.String passWord);

        /// <summary>  Return an galrinia_User object for given userInfo and password.
        /// </summary>
		
        [System.ComponentModel.Description("Return an galrinia_User object for given userInfo and password.\n" +
        " @param userInfo the user info for the user object to be created.\n" +
        " @param password the user's password for the user object to be created.\n" +
        " @throws Exception failed to create a user object. For example: an alias is not" +
        " registered for provided userInfo, couldn't connect to my IxteVio user serve" +
        "r or provided password is not correct.")]
        User getRemoteUser(UserInfo userInfo, System.String password);

        /// <summary>  Register, within IxteVio, a new User for given userInfo and
        /// provided password.
        /// </summary>
		
        [System.ComponentModel.Description("Register, within IxteVio, a new User for given userInfo and provided password.\n" +
        " @param userInfo the user provided userInfo struct.\n" +
        " @param masterPassWord the user provided password.\n" +
        " @throws Exception failed to register user. For example: an alias is not registe" +
        "red for provided userInfo, couldn't connect to my IxteVio user server or pro" +
        "vided password is not correct.")]
        void registerRemoteUser(UserInfo userInfo, System.String passWord);

        /// <summary>  Register, within IxteVio, a new alias taken from the local process.
        /// The given userInfo and password arguments are for authenticate access to
        /// the master account in order to be able to register the alias.
        /// </summary>
		
        [System.ComponentModel.Description("Register, within IxteVio, a new alias taken from the local process. The given u" +
        "serInfo and password arguments are for authenticate access to the master accou" +
        "nt in order to be able to register the alias.\n" +
        " @param userInfo the user provided userInfo struct.\n" +
        " @param masterPassWord the user provided password.\n" +
        " @param accountScope the new alias' account scope.\n" +
        " @throws galrinia_UserException failed to register alias. For example: the provided p" +
        "assword is not correct."
        )]
        void registerAlias(UserInfo userInfo, System.String passWord, AliasAccountScope scope);

        /// <summary>  Create an galrinia_User object from given stringified User.
        /// </summary>
		
        [System.ComponentModel.Description("Create an galrinia_User object from given stringified User.\n" +
        " @param stringifiedUser a stringified User.\n" +
        " @throws galrinia_UserException couldn't create an galrinia_User object for given stringif" +
        "ied user."
        )]
        User getFromString(System.String stringifiedUser);

        /// <summary>  Return the name of the IxteVio log directory.  If the directory
        /// does not exist it will be created.
        /// </summary>
		
        [System.ComponentModel.Description("Return the name of the IxteVio log directory. If the directory does not exist i" +
        "t will be created.\n" +
        " @throws galrinia_UserException if the name of the log directory cannot be construc" +
        "ted or\n" +
        "the log directory cannot be created.")]
        System.String getIxteVioLogDir();

        /// <summary>  Checks to see if the UserServer for the specified user is running.  The user is
        /// identified and authenticated by an alias host, account, and password.
        /// @param host of the aliased account.
        /// @param login of the aliased account.
        /// @param password is used to authenticate access to the host and login.
        /// </summary>
		
        [System.ComponentModel.Description("Checks to see if the UserServer for the specified user is running.  The user is\n i" +
        "dentified and authenticated by an alias host, account, and password.\n" +
        " @param host of the aliased account.\n" +
        " @param login of the aliased account.\n" +
        " @param password is used to authenticate access to the host and login.")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool isUserServerRunning(System.String host, System.String user, System.String password);

        /// <summary>  Checks to see if the UserServer for the current user is running.
        /// </summary>
		
        [System.ComponentModel.Description("Checks to see if the UserServer for the current user is running.")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool isUserServerRunning();

        /// <summary>  Starts a UserServer for a given user on a remote host.  The given user can be
        /// the current user, an alias to the current user, or a different user.
        /// @param host remote host to start the UserServer.  The host must support rexec.
        /// @param account account to use to star the UserServer.
        /// @param password password to use to remote launch the UserServer.
        /// @param timeOut amount of time in seconds to wait for the UserServer to come up
        /// before giving up.  If timeOut is 0, wait indefinitely.
        /// </summary>
		
        [System.ComponentModel.Description("Starts a UserServer for a given user on a remote host.  The given user can be\n th" +
        "e current user, an alias to the current user, or a different user.\n" +
        " @param host remote host to start the UserServer.  The host must support rexec." +
        "\n" +
        " @param account account to use to star the UserServer.\n" +
        " @param password password to use to remote launch the UserServer.\n" +
        " @param timeOut amount of time in seconds to wait for the UserServer to come up" +
        "\n" +
        " before giving up.  If timeOut is 0, wait indefinitely.")]
        void startUserServer(System.String host, System.String user, System.String password, System.Int16 timeOut);

        /// <summary>  Retrieves the UserProfile for the current user.  If the UserServer is not
        /// currently running, start it on the local host and wait the specified amount
        /// of time before giving up.
        /// @param timeOut amount of time in seconds to wait for the UserServer to come up
        /// before giving up.  If timeOut is 0, wait indefinitely.
        /// </summary>
		
        [System.ComponentModel.Description("Retrieves the UserProfile for the current user.  If the UserServer is not\n curren" +
        "tly running, start it on the local host and wait the specified amount\n of time" +
        " before giving up.\n" +
        " @param timeOut amount of time in seconds to wait for the UserServer to come up" +
        "\n" +
        " before giving up.  If timeOut is 0, wait indefinitely.")]
        void startUserServer(System.Int16 timeOut);
    }

    /// <summary>  Information about an IxteVio user.
    /// </summary>

    [System.ComponentModel.Description("Information about an IxteVio user.")]
    public interface IUserInfo
    {
        /// <summary>  A unique ID assigned by the User Alias Service.
        /// </summary>
        /// ID is int

        [System.ComponentModel.Description("A unique ID assigned by the User Alias Service.")]
        int ID { get; set; }
        /// <summary>  A unique, user-chosen name for the user.
        /// </summary>
        /// name is string

        [System.ComponentModel.Description("A unique, user-chosen name for the user.")]
        System.String name { get; set; }
        /// <summary>  A well-known, reliable host machine on which the masterLogin is valid.
        /// This machine must support 'rexec' and be available when the user needs to
        /// register aliases.
        /// </summary>
        /// masterHost is string

        [System.ComponentModel.Description("A well-known, reliable host machine on which the masterLogin is valid.\n" +
        "This machine must support 'rexec' and be available when the user needs to regi" +
        "ster aliases."
        )]
        System.String masterHost { get; set; }

        /// <summary>  A login name valid on the masterHost.
        /// </summary>
        /// masterLogin is string

        [System.ComponentModel.Description("A login name valid on the masterHost.")]
        System.String masterLogin { get; set; }
        /// <summary>  Sundry descriptive information about the user.
        /// This could be used for an office address or organizational position to
        /// further identify the user.
        /// </summary>
        /// description is string

        [System.ComponentModel.Description("Sundry descriptive information about the user.\n" +
        "This could be used for an office address or organizational position to further" +
        " identify the user."
        )]
        System.String description { get; set; }
    }

    /// <summary>  Contains zero or more pairs of values, where the first half of the
    /// pair is intended to hold time values and the second half any
    /// of the other well velocity data values (depths or velocities).
    /// </summary>

    [System.ComponentModel.Description("Contains zero or more pairs of values, where the first half of the pair is intended" +
    " to hold time values and the second half any of the other well velocity data val" +
    "ues (depths or velocities)."
    )]
    public interface IVelocityDataPairs
    {
        /// <summary>  Array of values intended to hold well velocity times.
        /// </summary>

        [System.ComponentModel.Description("Array of values intended to hold well velocity times.")]
        FloatQuantities times
        {
            // Each element of 'times' is meant to pair with the element at the same position in
            // 'others', so both arrays are read by index together.
            get;
            // The interface does not require 'times' and 'others' to have the same length. Callers
            // that pair values by index should check the lengths themselves rather than assume
            // they match.
            set;
        }

        /// <summary>  Array of values intended to hold any other well velocity data
        /// besides times, e.g., depths, velocities.
        /// </summary>

        [System.ComponentModel.Description("Array of values intended to hold any other well velocity data\n" +
        "besides times, e.g., depths, velocities.")]
        FloatQuantities others
        {
            // Holds the second half of each pair. What the numbers mean (depths or velocities) is
            // set by 'otherType', not by this array.
            get;
            // Replacing 'others' does not also change 'otherType'. Keep the two in step so the
            // values are not read as the wrong kind of data.
            set;
        }

        /// <summary>
        /// Names the kind of time held in 'times'. It describes those values rather than converting
        /// them, so a reader of 'times' should check this property before using the numbers.
        /// </summary>
        [System.ComponentModel.Description("Type of time represented by 'times'.")]
        com.ixtevio.WellTypes.TimeType timeType
        {
            // The time type is declared in the nested com.ixtevio.WellTypes scope rather than at
            // namespace level, so other code must name it through WellTypes.
            get;
            // Setting the time type only relabels the existing 'times' values. Nothing in this
            // interface rescales them to the new type.
            set;
        }

        /// <summary>  Type of other data represented in 'others'.
        /// </summary>

        [System.ComponentModel.Description("Type of other data represented in 'others'.")]
        VelocityOtherType otherType
        {
            // Says whether 'others' holds depths or velocities. It is the only field in this pair
            // that tells the two apart.
            get;
            // Changing 'otherType' without replacing 'others' leaves the old numbers labelled as a
            // different kind of data.
            set;
        }
    }

    /// <summary>  Contains zero or more values of a particular velocity type.
    /// </summary>

    [System.ComponentModel.Description("Contains zero or more values of a particular velocity type.")]
    public interface IVelocities
    {
        /// <summary>  Array of values intended to hold the velocity data computed from the bore's
        /// time/depth function.
        /// </summary>

        [System.ComponentModel.Description("Array of values intended to hold the velocity data computed from the bore's\n" +
        "time/depth function.")]
        FloatQuantities velocities
        {
            // The velocities are described as computed from the bore's time/depth function.
            // Setting this array stores the values as given and does not recompute them from that
            // function.
            get;
            // Zero values is allowed ("zero or more"), so an empty array is a legal state and
            // callers must handle it.
            set;
        }

        /// <summary>  The type of velocity represented in 'velocities'.
        /// </summary>

        [System.ComponentModel.Description("The type of velocity represented in 'velocities'.")]
        VelocityType velocityType
        {
            // Tells how to read 'velocities'. It travels with the array and should be updated
            // whenever a different kind of velocity is stored.
            get;
            // Setting the velocity type only relabels the stored values. Nothing in this interface
            // converts existing values between velocity types.
            set;
        }
    }

    /// <summary>  Provides descriptive information about a well (for example names, 
    /// aliases, and codes used for identifying a well, supplemented with other 
    /// associated properties).
    /// <p>
    /// The attributes which enable user recognition of the well are primaryUwi 
    /// and alternateUwis. Well is a container object for wellbores, which contain 
    /// logs, picks, and well velocities. The main functionality (for example, 
    /// processing, queries, sources/sinks, etc.) is contained in these lower level
    /// data objects. The main purpose of Well is to serve as the organizational tool 
    /// for gathering and storing well information.
    /// <p>
    /// Well can have:
    ///   - 0 or more wellbores
    ///   - 0 or more well logs
    ///   - 0 or more well markers (picks)
    ///   - 0 or more well velocities
    /// 
    /// </summary>

    [System.ComponentModel.Description("Provides descriptive information about a well (for example names, aliases, and cod" +
    "es used for identifying a well, supplemented with other associated properties).\nT" +
    "he attributes which enable user recognition of the well are primaryUwi and altern" +
    "ateUwis. Well is a container object for wellbores, which contain logs, picks, an" +
    "d well velocities. The main functionality (for example, processing, queries, sou" +
    "rces/sinks, etc.) is contained in these lower level data objects. The main purpo" +
    "se of Well is to serve as the organizational tool for gathering and storing well" +
    " information.\n" +
    "Well can have:\n" +
    "  - 0 or more wellbores\n" +
    "  - 0 or more well logs\n" +
    "  - 0 or more well markers (picks)\n" +
    "  - 0 or more well velocities")]
    public interface IWell : IEntity
    {
        /// <summary>  Returns true if the remote object has not been initialized.
        /// @returns true if the remote object has not been initialized.
        /// </summary>

        [System.ComponentModel.Description("Returns true if the remote object has not been initialized.\n" +
        "@returns true if the remote object has not been initialized.")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool isNil();

        /// <summary>  Returns the Project this Well object belongs to.
        /// A non-initialized Project object is returned if IxteVio
        /// returns a nil object reference (for example if this object is referencing
        /// a storeless Well).
        /// @returns The project.
        /// </summary>

        [System.ComponentModel.Description("Returns the Project this Well object belongs to.\nA non-initialized Project object" +
        " is returned if IxteVio returns a nil object reference (for example if this" +
        " object is referencing a storeless Well).\n" +
        "@returns The project."
        )]
        Project getProject();

        /// <summary>  Returns the Well's primary identifier assigned to
        /// a Well by the API, ERCB, or any government agency. The identifier is 
        /// represented by a name and value pair where the name is the Well identifier type
        /// and the value is the identifier value. Examples of identifier types are 
        /// API and Common Name.
        /// @returns The well identifier.
        /// </summary>

        [System.ComponentModel.Description("Returns the Well's primary identifier assigned to a Well by the API, ERCB, or any " +
        "government agency.\n" +
        "The identifier is represented by a name and value pair where the name is the W" +
        "ell identifier type and the value is the identifier value. Examples of identifi" +
        "er types are API and Common Name.\n" +
        "@returns The well identifier."
        )]
        StringPair getIdentifier();

        /// <summary>  Returns a list of various identifiers by which the Well is known. 
        /// The identifiers are represented by an array of name and value pairs where 
        /// the name is Well identifier type and the value is the identifier value. 
        /// Examples of identifier types are API and Common Name.
        /// @returns The list of well identifiers.
        /// </summary>

        [System.ComponentModel.Description("Returns a list of various identifiers by which the Well is known.\nThe identifier" +
        "s are represented by an array of name and value pairs where the name is Well " +
        "identifier type and the value is the identifier value. Examples of identifier" +
        " types are API and Common Name.\n" +
        "@returns The list of well identifiers."
        )]
        StringPair[] getWellAliases();

        /// <summary>  Sets new identifiers by which the Well is known. 
        /// @param newWellAliases new Well aliases.
        /// @throws Exception Could not set new identifiers by which the
        /// Well is known (e.g. the attribute has read-only protection set 
        /// or if the new identifier value fails validation checks.)
        /// </summary>

        [System.ComponentModel.Description("Sets new identifiers by which the Well is known.\n" +
        "   @param newWellAliases new Well aliases.\n" +
        "   @throws Exception Could not set new identifiers by which the Well is known (" +
        "e.g. the attribute has read-only protection set or if the new identifier value" +
        " fails validation checks.)"
        )]
        void setWellAliases(StringPair[] newWellAliases);

        /// <summary>  Returns the country in which the Well was drilled.
        /// @returns The country in which the Well was drilled.
        /// </summary>

        [System.ComponentModel.Description("Returns the country in which the Well was drilled.\n" +
        "@returns The country in which the Well was drilled."
        )]
        System.String getCountry();

        /// <summary>  Sets the country in which the Well was drilled.
        /// @param newCountry the (new) value for the country
        /// @throws Exception Could not set the country in which the Well 
        /// was drilled (e.g. the attribute has read-only protection set or
        /// if the new identifier value fails validation checks.)
        /// </summary>

        [System.ComponentModel.Description("Sets the country in which the Well was drilled.\n" +
        "   @param newCountry the (new) value for the country\n" +
        "   @throws Exception Could not set the country in which the Well was drilled (e." +
        "g. the attribute has read-only protection set or if the new identifier value f" +
        "ails validation checks.)"
        )]
        void setCountry(System.String newCountry);

        /// <summary>  Returns the county in which the Well was drilled.
        /// @returns The county in which the Well was drilled.
        /// </summary>

        [System.ComponentModel.Description("Returns the county in which the Well was drilled.\n" +
        "@returns The county in which the Well was drilled."
        )]
        System.String getCounty();

        /// <summary>  Sets the county in which the Well was drilled.
        /// @param newCounty the (new) value for the county
        /// @throws Exception Could not set the county in which the Well 
        /// was drilled (e.g. the attribute has read-only protection set or
        /// if the new identifier value fails validation checks.)
        /// </summary>

        [System.ComponentModel.Description("Sets the county in which the Well was drilled.\n" +
        "   @param newCounty the (new) value for the county\n" +
        "   @throws Exception Could not set the county in which the Well was drilled (e." +
        "g. the attribute has read-only protection set or if the new identifier value f" +
        "ails validation checks.)"
        )]
        void setCounty(System.String newCounty);

        /// <summary>  Returns the company that currently operates the Well.
        /// @returns The company that currently operates the Well.
        /// </summary>

        [System.ComponentModel.Description("Returns the company that currently operates the Well.\n" +
        "@returns The company that currently operates the Well."
        )]
        System.String getCurrentOperator();

        /// <summary>  Sets the company that currently operates the Well.
        /// @param newCurrentOperator the (new) value for the current operator.
        /// @throws Exception Could not set the county in which the Well 
        /// was drilled (e.g. the attribute has read-only protection set or
        /// if the new identifier value fails validation checks.)
        /// </summary>

        [System.ComponentModel.Description("Sets the company that currently operates the Well.\n" +
        "   @param newCurrentOperator the (new) value for the current operator.\n" +
        "   @throws Exception Could not set the county in which the Well was drilled (e" +
        ".g. the attribute has read-only protection set or if the new identifier value " +
        "fails validation checks.)"
        )]
        void setCurrentOperator(System.String newCurrentOperator);

        /// <summary>  Returns the name of the field in which the Well was drilled.
        /// @returns the name of the field in which the Well was drilled.
        /// </summary>

        [System.ComponentModel.Description("Returns the name of the field in which the Well was drilled.\n" +
        "@returns the name of the field in which the Well was drilled."
        )]
        System.String getField();

        /// <summary>  Sets the name of the field in which the Well was drilled.
        /// @param newCurrentOperator the (new) value for the field in which 
        /// the Well was drilled.
        /// @throws Exception Could not set the the field in which the Well 
        /// was drilled (e.g. the attribute has read-only protection set or
        /// if the new identifier value fails validation checks.)
        /// </summary>

        [System.ComponentModel.Description("Sets the name of the field in which the Well was drilled.\n" +
        "   @param newCurrentOperator the (new) value for the field in which the Well wa" +
        "s drilled.\n" +
        "   @throws Exception Could not set the the field in which the Well was drilled " +
        "(e.g. the attribute has read-only protection set or if the new identifier value" +
        " fails validation checks.)"
        )]
        void setField(System.String newfield);

        /// <summary>  Returns the surface coordinate location, Coordinate object, of the Well
        /// in the default coordinate system returned by the
        /// CoordSystemClass::getDefaultSystem method. The getDefaultSystem
        /// method returned is either a time or a depth coordinate system.
        /// <p>
        /// If no default coordinate system could be found the native coodinate system will be used.
        /// @returns The well location.
        /// </summary>

        [System.ComponentModel.Description("Returns the surface coordinate location, Coordinate object, of the Well in the defau" +
        "lt coordinate system returned by the CoordSystemClass::getDefaultSystem metho" +
        "d.\nThe getDefaultSystem method returned is either a time or a depth coordinate" +
        " system.\n" +
        "If no default coordinate system could be found the native coodinate system " +
        "will be used.\n" +
        "@returns The well location."
        )]
        Coordinate getLocationWithDefaultCoordSystem();

        /// <summary>  Returns the surface coordinate location, Coordinate object, of the
        /// Well in the given coordinate system. The native coodinate system will be used
        /// if the provided coordinate system was not initialized (i.e. isNil() = true).
        /// @param returnSystem the coordinate system in which the surface
        /// coordinate location will be returned.
        /// @returns The well location.
        /// </summary>

        [System.ComponentModel.Description("Returns the surface coordinate location, Coordinate object, of the Well in the given" +
        " coordinate system. The native coodinate system will be used if the provided c" +
        "oordinate system was not initialized (i.e. isNil() = true).\n" +
        "   @param returnSystem the coordinate system in which the surface coordinate " +
        "location will be returned.\n" +
        "@returns The well location."
        )]
        Coordinate getLocation(CoordSystem returnSystem);

        /// <summary>  Sets the Well's surface location in its native coordinate system.
        /// @param newLocation the Well's (new) surface location.
        /// @throws Exception Could not set the Well's surface location (e.g. 
        /// the attribute has read-only protection set or if the value fails
        /// validation checks.)
        /// </summary>

        [System.ComponentModel.Description("Sets the Well's surface location in its native coordinate system.\n" +
        "   @param newLocation the Well's (new) surface location.\n" +
        "   @throws Exception Could not set the Well's surface location (e.g. the attrib" +
        "ute has read-only protection set or if the value fails validation checks.)"
        )]
        void setLocation(Coordinate newLocation);

        /// <summary>  Returns the name of the platform where the Well was drilled.
        /// @returns the name of the platform where the Well was drilled.
        /// </summary>

        [System.ComponentModel.Description("Returns the name of the platform where the Well was drilled.\n" +
        "@returns the name of the platform where the Well was drilled."
        )]
        System.String getPlatformIdentifier();

        /// <summary>  Sets the the name of the platform where the Well was drilled.
        /// @param newPlatformIdentifier the (new) name of the platform where the Well was drilled.
        /// @throws Exception Could not set the name of the platform where
        /// the Well was drilled (e.g. the attribute has read-only protection set or
        /// if the value fails validation checks.)
        /// </summary>

        [System.ComponentModel.Description("Sets the the name of the platform where the Well was drilled.\n" +
        "   @param newPlatformIdentifier the (new) name of the platform where the Well " +
        "was drilled.\n" +
        "   @throws Exception Could not set the name of the platform where the Well was" +
        " drilled (e.g. the attribute has read-only protection set or if the value fails" +
        " validation checks.)"
        )]
        void setPlatformIdentifier(System.String newPlatformIdentifier);

        /// <summary>  Returns the date when the drilling bit penetrated the
        /// surface using a drilling rig capable of drilling the Well to the authorized depth.
        /// @returns The spud date.
        /// </summary>

        [System.ComponentModel.Description("Returns the date when the drilling bit penetrated the surface using a drilling rig" +
        " capable of drilling the Well to the authorized depth.\n" +
        "@returns The spud date."
        )]
        Date getSpudDate();

        /// <summary>  Sets the date when the drilling bit penetrated the
        /// surface using a drilling rig capable of drilling the Well to the authorized depth.
        /// @param newSpudDate the (new) spud date.
        /// @throws Exception Could not set the the spud date (e.g. 
        /// the attribute has read-only protection set or if the value fails
        /// validation checks.)
        /// </summary>

        [System.ComponentModel.Description("Sets the date when the drilling bit penetrated the surface using a drilling rig cap" +
        "able of drilling the Well to the authorized depth.\n" +
        "   @param newSpudDate the (new) spud date.\n" +
        "   @throws Exception Could not set the the spud date (e.g. the attribute has r" +
        "ead-only protection set or if the value fails validation checks.)"
        )]
        void setSpudDate(Date newSpudDate);

        /// <summary>  Returns the name of the state or province in which the Well
        /// is located.
        /// @returns the state or province in which the Well is located.
        /// </summary>

        [System.ComponentModel.Description("Returns the name of the state or province in which the Well is located.\n" +
        "@returns the state or province in which the Well is located."
        )]
        System.String getStateOrProvince();

        /// <summary>  Sets the name of the state or province in which the Well is located.
        /// @param newStateOrProvince the name of the state/province in which 
        /// the Well is located.
        /// @throws Exception Could not set the name of the state or
        /// province in which the Well is located (e.g. the attribute has read-only 
        /// protection set or if the new value fails validation checks.)
        /// </summary>

        [System.ComponentModel.Description("Sets the name of the state or province in which the Well is located.\n" +
        " @param newStateOrProvince the name of the state/province in which the Well is" +
        " located.\n" +
        " @throws Exception Could not set the name of the state or province in which the" +
        " Well is located (e.g. the attribute has read-only protection set or if the ne" +
        "w value fails validation checks.)"
        )]
        void setStateOrProvince(System.String newStateOrProvince);

        /// <summary>  Returns the code representing the operational
        /// state of the Well.
        /// @returns The operational state of the Well.
        /// </summary>

        [System.ComponentModel.Description("Returns the code representing the operational state of the Well.\n" +
        "@returns The operational state of the Well."
        )]
        System.String getWellStatus();

        /// <summary>  Sets the code representing the operational
        /// state of the Well.
        /// @param newWellStatus the (new) code representing the operational 
        /// state of the Well.
        /// @throws Exception Could not set the operational state 
        /// of the Well (e.g. the attribute has read-only protection set or if the
        /// new value fails validation checks.)
        /// </summary>

        [System.ComponentModel.Description("Sets the code representing the operational state of the Well.\n" +
        "   @param newWellStatus the (new) code representing the operational state of" +
        " the Well.\n" +
        "   @throws Exception Could not set the operational state of the Well (e.g. the" +
        " attribute has read-only protection set or if the new value fails validation c" +
        "hecks.)"
        )]
        void setWellStatus(System.String newWellStatus);

        /// <summary>  Returns the depth of the water. The returned value will be returned
        /// in the default unit (UnitMeasureSetClass::getDefaultUnits().getVerticalDistance()).
        /// <p>
        /// If IxteVio returns the value in another unit (except in a unitless unit) a transformation
        /// will be done. If the value was not set in IxteVio a transformation will not be done. The
        /// returned FloatQuantity object will then have a unitless unit with the wrapped IxteVio unit 
        /// reference being nil (i.e. isNil() returns true) and the value will be zero.
        /// @returns The depth of the water.
        /// </summary>

        [System.ComponentModel.Description("Returns the depth of the water.\nThe returned value will be returned in the default" +
        " unit (UnitMeasureSetClass::getDefaultUnits().getVerticalDistance()).\n" +
        "If IxteVio returns the value in another unit (except in a unitless unit) " +
        "a transformation " +
        "will be done. If the value was not set in IxteVio a transformation will not " +
        "be done. The " +
        "returned FloatQuantity object will then have a unitless unit with the wrapped " +
        "IxteVio unit " +
        "reference being nil (i.e. isNil() returns true) and the value will be zero.\n" +
        "@returns The depth of the water."
        )]
        FloatQuantity getWaterDepthWithDefaultUnit();

        /// <summary>  Returns the depth of the water. The returned value will be returned
        /// in the given unit format.
        /// <p>
        /// If IxteVio returns the value in another unit (except in a unitless unit) a transformation
        /// will be done. If the value was not set in IxteVio a transformation will not be done. The
        /// returned FloatQuantity object will then have a unitless unit with the wrapped IxteVio unit 
        /// reference being nil (i.e. isNil() returns true) and the value will be zero.
        /// @param returnedUnit the unit in which the water depth will be returned.
        /// @returns The depth of the water.
        /// </summary>

        [System.ComponentModel.Description("Returns the depth of the water. The returned value will be returned in the given un" +
        "it format.\n" +
        "If IxteVio returns the value in another unit (except in a unitless unit) " +
        "a transformation " +
        "will be done. If the value was not set in IxteVio a transformation will not " +
        "be done. The " +
        "returned FloatQuantity object will then have a unitless unit\nwith the wrapped " +
        "IxteVio unit reference being nil (i.e. isNil() returns true) and the value" +
        " will be zero.\n" +
        "@param returnedUnit the unit in which the water depth will be returned.\n" +
        "@returns The depth of the water."
        )]
        FloatQuantity getWaterDepth(Unit returnedUnit);

        /// <summary>  Sets the depth of the water (in FloatQuantity format).
        /// @param newWaterDepth the depth of the water in FloatQuantity format.
        /// @throws Exception Couldnot set the depth of the water. (e.g. 
        /// the attribute has read-only protection set or if the new value 
        /// fails validation checks.)
        /// </summary>

        [System.ComponentModel.Description("Sets the depth of the water (in FloatQuantity format).\n" +
        "   @param newWaterDepth the depth of the water in FloatQuantity format.\n" +
        "   @throws Exception Couldnot set the depth of the water. (e.g. the attribute h" +
        "as read-only protection set or if the new value fails validation checks.)"
        )]
        void setWaterDepth(FloatQuantity newWaterDepth);
    }

    /// <summary>  Provides methods related to the UnitMeasureSet class.
    /// </summary>

    [System.ComponentModel.Description("Provides methods related to the UnitMeasureSet class.")]
    public interface IUnitMeasureSetClass
    {
        /// <summary>  Returns a UnitMeasureSet object in the metric unit system.
        /// @returns The UnitMeasureSet object in the metric unit system.
        /// </summary>

        [System.ComponentModel.Description("Returns a UnitMeasureSet object in the metric unit system.\n" +
        "@returns The UnitMeasureSet object in the metric unit system.")]
        UnitMeasureSet getMetric();

        /// <summary>  Return an galrinia_UnitMeasureSet object in the imperial unit system.
        /// @returns The UnitMeasureSet object in the imperial unit system.
        /// </summary>

        [System.ComponentModel.Description("Return an galrinia_UnitMeasureSet object in the imperial unit system.\n" +
        "@returns The UnitMeasureSet object in the imperial unit system."
        )]
        UnitMeasureSet getImperial();

        /// <summary>  Returns this UnitMeasureSetClass' (in this process) default set of units.
        /// The method returns the metric set if the set
        /// method has not previously (during the lifetime of this process) been
        /// called.
        /// @returns The default set of units.
        /// </summary>

        [System.ComponentModel.Description("Returns this UnitMeasureSetClass' (in this process) default set of units.\nThe meth" +
        "od returns the metric set if the set method has not previously (during the l" +
        "ifetime of this process) been called.\n" +
        "@returns The default set of units."
        )]
        UnitMeasureSet getDefaultUnits();

        /// <summary>  Sets this UnitMeasureSetClass' (in this process) default set of units.
        /// @param aUnitMeasureSet the new default set of units.
        /// </summary>

        [System.ComponentModel.Description("Sets this UnitMeasureSetClass' (in this process) default set of units.\n" +
        " @param aUnitMeasureSet the new default set of units.")]
        void setDefaultUnits(UnitMeasureSet aUnitMeasureSet);
    }
}
