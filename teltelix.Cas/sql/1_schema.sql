-- Schema of the site's databases: the control database casjobs and the sample catalog.
-- $(PORT) is the SQL Server port (sqlcmd -v PORT=...; the stand-in in stubs/SqlServer fills it in).
create database casjobs
go
use casjobs
go

create table jobs (
    jobid bigint identity(1,1),
    webservicesid bigint not null,
    taskname varchar(80),
    outputloc varchar(200),
    status int not null default 0,
    hostip char(15),
    message varchar(max),
    query ntext,
    modifiedquery ntext,
    estimate int,
    target varchar(200),
    autocomplete int,
    sendemail int,
    outputtype varchar(50) default 'QUERY',
    ip varchar(50),
    created_table varchar(200),
    params ntext,
    timesubmit datetime default getdate(),
    vtimesubmit datetime,
    timestart datetime,
    timeend datetime,
    rows bigint,
    visibility int not null default 0
)

create table status (
    status int primary key,
    text varchar(50),
    html varchar(200)
)

create table users (
    webservicesid bigint primary key,
    userid varchar(32) not null,
    name varchar(80),
    email varchar(80),
    pwencrypted varchar(50),
    privileges varchar(200),
    createdby bigint,
    emaillevel int default 0,
    emailvalidated int default 0,
    gvisible bit default 1,
    max_size int,
    mydbname varchar(100),
    mydbhost varchar(100),
    keystoneid varchar(100),
    lastmodified datetime default getdate()
)

create table mydbhosts (
    mydbhost varchar(100) primary key,
    connectionstring varchar(400),
    [user] varchar(50),
    pass varchar(50),
    server varchar(50)
)

create table servers (
    name varchar(200) primary key,
    queue int,
    target varchar(200),
    usr varchar(50),
    host varchar(50),
    cat varchar(50),
    execlimit int,
    privs varchar(50),
    password varchar(200),
    cstringextra varchar(200),
    rank int default 0
)

create table groups (
    gid bigint identity(1,1),
    name varchar(100),
    description varchar(1000),
    owner bigint,
    privs varchar(200)
)

create table groupmembers (
    gid bigint,
    webservicesid bigint,
    status int
)

create table publishedtables (
    gid bigint,
    webservicesid bigint,
    tablename varchar(128)
)

create table notes (
    note varchar(2000),
    time datetime,
    author bigint,
    objname varchar(100),
    objtype tinyint,
    context varchar(50)
)

create table openid (
    openid varchar(400) primary key,
    wsid bigint
)

create table filter (
    target varchar(200),
    queue int
)
go

create database sample
go
use sample
go

create table objects (
    objid bigint primary key,
    name varchar(32),
    type varchar(16),
    ra float,
    dec float,
    mag real,
    redshift float
)
go
