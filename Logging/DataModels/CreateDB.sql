CREATE TABLE "PLCDefinition" (
    "Id" serial PRIMARY KEY,
    "PLCIP" text,
    "PLCNAME" text,
    "EntryDate" timestamp,
    "CONNECTIONTYPE" text
);

CREATE TABLE "TagDefinition" (
    "Id" serial PRIMARY KEY,
    "PLCID" integer NOT NULL,
    "TagName" text,
    "EntryDate" timestamp,
    "TagAddress" text,
    "TagType" text,
    "TagUnit" text,
    "TagAlarmEnabled" boolean NOT NULL,
    "TagAlarmHH" text,
    "TagAlarmH" text,
    "TagAlarmL" text,
    "TagAlarmLL" text,
    "TagScaleMin" text,
    "TagScaleMax" text,
    "EnableLogging" boolean NOT NULL,
    "TagCurrentValue" text,
    "TagLastUpdate" timestamp
);

CREATE TABLE "TagHistory" (
    "Id" serial PRIMARY KEY,
    "TagId" integer NOT NULL,
    "TimeStamp" timestamp,
    "Value" text,
    "Synced" boolean NOT NULL
);

CREATE TABLE "TagAlarm" (
    "Id" serial PRIMARY KEY,
    "TagID" integer NOT NULL,
    "AlarmText" text,
    "Status" text,
    "InTime" timestamp,
    "OutTime" timestamp,
    "AckTime" timestamp,
    "AckBy" text
);

CREATE TABLE "SiteSecurity" (
    "Id" serial PRIMARY KEY,
    "Username" text,
    "Password" text,
    "Role" text
);

CREATE TABLE "CloudInfo" (
    "Id" serial PRIMARY KEY,
    "Username" text,
    "Password" text,
    "SiteID" integer NOT NULL,
    "WritePassword" text
);
