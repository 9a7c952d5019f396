-- Schema of the tables in GALRARENExamModel.ssdl (T-SQL). The start and test scripts load it
-- through the SQL Server stand-in, which recreates the tables.
DROP TABLE IF EXISTS [dbo].[ExamTemplateDetailsEntity];
DROP TABLE IF EXISTS [dbo].[ExamTemplateEntity];

CREATE TABLE [dbo].[ExamTemplateEntity] (
    [TemplateId] nvarchar(50) NOT NULL PRIMARY KEY,
    [TemplateName] nvarchar(100) NULL,
    [HopeScore] decimal(18,2) NULL,
    [DegreeNum] int NULL,
    [TotalScore] decimal(18,2) NULL,
    [IsUse] int NULL,
    [AddTime] datetime NULL,
    [Count] int NULL,
    [UserId] nvarchar(50) NULL,
    [ListenType] nvarchar(50) NULL,
    [ListenName] nvarchar(100) NULL,
    [CourseId] nvarchar(50) NULL,
    [CollegeId] nvarchar(50) NULL,
    [IsDeleteTemplate] smallint NULL
);

CREATE TABLE [dbo].[ExamTemplateDetailsEntity] (
    [TemplateDetailsId] nvarchar(50) NOT NULL PRIMARY KEY,
    [TemplateId] nvarchar(50) NULL CONSTRAINT [FK_ExamTemplateDetailsEntity_ExamTemplateEntity] REFERENCES [dbo].[ExamTemplateEntity] ([TemplateId]),
    [ChapterID] nvarchar(50) NULL,
    [QuestionOrder] nvarchar(50) NULL,
    [Score] decimal(18,2) NULL,
    [QuestionTypeScore] decimal(18,2) NULL,
    [Degree] nvarchar(50) NULL,
    [QuestionTypeCode] nvarchar(50) NULL,
    [ScorePercent] nvarchar(50) NULL,
    [DetailType] nvarchar(50) NULL,
    [AddTime] datetime NULL,
    [IsDeleteTemplateDetails] smallint NULL
);
