CREATE SCHEMA dbo;
CREATE TABLE dbo."Images" (
	"ImageSource" text,
	"Title" text,
	"DateCreated" timestamp,
	"Album" varchar(50),
	"ImageId" serial PRIMARY KEY
);
