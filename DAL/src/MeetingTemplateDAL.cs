/*
 * Stores and reads Model.MeetingTemplate rows through an EntityControl, keyed by Templateid for
 * update and delete and by the "TemplateID" column for lookup. GetAll and GetTop take where and
 * order-by text.
 */
using System.Collections;
using System.Collections.Generic;

namespace DAL
{
    public class MeetingTemplateDAL
    {
        private EntityControl control;
        public MeetingTemplateDAL()
        {
            control = EntityControl.CreateEntityControl("Model");
        }

        public void add(Model.MeetingTemplate MeetingTemplate)
        {
            control.AddEntity(MeetingTemplate);
        }

        public void update(Model.MeetingTemplate MeetingTemplate)
        {
            control.UpdateEntity(MeetingTemplate, MeetingTemplate.Templateid);
        }

        /// <summary>
        /// Builds a bare MeetingTemplate with only Templateid set and hands it to DeleteEntity.
        /// </summary>
        public void delete(int meetingTemplateId)
        {
            Model.MeetingTemplate MeetingTemplate = new Model.MeetingTemplate();
            MeetingTemplate.Templateid = meetingTemplateId;
            control.DeleteEntity(MeetingTemplate);
        }

        /// <summary>
        /// The string id is matched against the "TemplateID" column.
        /// </summary>
        public Model.MeetingTemplate GetById(string meetingTemplateId)
        {
            Model.MeetingTemplate MeetingTemplate = (Model.MeetingTemplate)control.GetEntity("Model.MeetingTemplate", "TemplateID", meetingTemplateId);
            return MeetingTemplate;
        }

        public IList GetAll(string where, string orderBy)
        {
            IList list = control.GetEntities("Model.MeetingTemplate", where, orderBy);
            return list;
        }

        /// <summary>
        /// The GetEntitiesTop result is cast to MeetingTemplate; a null result comes back as null.
        /// </summary>
        public Model.MeetingTemplate GetTop(string where, string orderBy)
        {
            Model.MeetingTemplate MeetingTemplate = (Model.MeetingTemplate)control.GetEntitiesTop("Model.MeetingTemplate", where, orderBy);
            return MeetingTemplate;
        }
    }
}
