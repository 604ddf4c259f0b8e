/*
 * Checks the database through the data and business layers. One test opens a session on the Model
 * mappings and runs a one-row query for each mapped class, which fails if a class does not match
 * its table. The other reads seed rows that the business classes fetch by fixed keys and compares
 * them with the expected values.
 */
using NHibernate;
using Xunit;

public class BllMappings
{
    [Fact]
    public void EveryMappedClassQueriesItsTable()
    {
        using (ISession session = DAL.SessionFactory.OpenSession("Model"))
        {
            var classes = session.SessionFactory.GetAllClassMetadata();
            // This pins the number of mapped classes at 32, so adding or removing a mapping means
            // changing this number.
            Assert.Equal(32, classes.Count);
            foreach (string name in classes.Keys)
                session.CreateQuery("from " + name).SetMaxResults(1).List();
        }
    }

    [Fact]
    public void SeedRowsReadByFixedKeys()
    {
        BLL.SupervSettingsBLL settings = new BLL.SupervSettingsBLL();
        Assert.Equal("en-us", settings.GetDefaultLanguage());
        Assert.Equal(20, settings.GetMaxFileSize());
        Assert.False(settings.GetStartUseTestRoom() || settings.GetStartUseResourceDetect() || settings.GetUseTwoCard());
        BLL.FunctionListBLL licence = new BLL.FunctionListBLL();
        Assert.Equal(0, licence.CheckFunctionLICENSE() + licence.CheckFunctionH323() + licence.CheckFunctionIM() + licence.CheckFunctionClusterServer()
            + licence.CheckFunctionRECUpload() + licence.CheckFunctionDoubleScreen() + licence.CheckFunctionMultiplexVideo() + licence.CheckFunctionMeetingBridge());
        Assert.True(new BLL.MailServerBLL().CheckMailServer());
        Assert.Equal(800305, new BLL.SupervServicesBLL().GetServicesState().Id);
        Assert.True(new BLL.NodesettingBLL().CheckIfMainServer());
        Assert.Equal("000", new BLL.DepartBLL().GetRoot().Depthid);
        BLL.MeetingTemplateBLL templates = new BLL.MeetingTemplateBLL();
        // Only the difference is checked: the training template's type must be exactly one more
        // than the meeting template's.
        Assert.Equal(1, templates.GetTrainingTemplate().TemplateType - templates.GetMeetingTemplate().TemplateType);
    }
}
