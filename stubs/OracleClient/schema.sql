-- Stands in for the Oracle database's schema: the tables and the package that the program uses,
-- in SQLite. OracleConnection.Open runs it when the database file is missing.
CREATE TABLE er_aplicacao (
    aplicacao_id INTEGER PRIMARY KEY,
    codigo TEXT NOT NULL UNIQUE,
    sigla TEXT,
    descricao TEXT
);

CREATE TABLE er_tipo_documento (
    aplicacao_id INTEGER NOT NULL,
    tipo_documento_id INTEGER NOT NULL,
    codigo TEXT NOT NULL,
    sigla TEXT,
    descricao TEXT,
    logotipo BLOB,
    ambito TEXT,
    grupo_equivalencia_id INTEGER,
    pasta_xml_indexador TEXT,
    pasta_fich_indexador TEXT,
    pasta_err_indexador TEXT,
    arquivador TEXT,
    resultados_analiticos TEXT,
    links TEXT,
    PRIMARY KEY (aplicacao_id, tipo_documento_id),
    UNIQUE (aplicacao_id, codigo)
);

-- The program sets the first two ids to 1.
CREATE TABLE er_local_tipo_documento (
    entidade_id INTEGER NOT NULL,
    local_id INTEGER NOT NULL,
    aplicacao_id INTEGER NOT NULL,
    tipo_documento_id INTEGER NOT NULL,
    PRIMARY KEY (entidade_id, local_id, aplicacao_id, tipo_documento_id)
);

-- Package pck_tmp_utils: a call to a procedure is one INSERT of its parameters into the view of
-- the same name, whose trigger holds the procedure's body.
CREATE VIEW "pck_tmp_utils.inicializaLogotipo" AS SELECT NULL AS p_id_doc, NULL AS p_id_app;
CREATE TRIGGER "pck_tmp_utils.inicializaLogotipo" INSTEAD OF INSERT ON "pck_tmp_utils.inicializaLogotipo"
BEGIN
    UPDATE er_tipo_documento SET logotipo = X''
    WHERE tipo_documento_id = NEW.p_id_doc AND aplicacao_id = NEW.p_id_app;
END;

CREATE VIEW "pck_tmp_utils.appendLogotipo" AS SELECT NULL AS p_id_doc, NULL AS p_id_app, NULL AS p_image;
CREATE TRIGGER "pck_tmp_utils.appendLogotipo" INSTEAD OF INSERT ON "pck_tmp_utils.appendLogotipo"
BEGIN
    UPDATE er_tipo_documento SET logotipo = CAST(logotipo || NEW.p_image AS BLOB)
    WHERE tipo_documento_id = NEW.p_id_doc AND aplicacao_id = NEW.p_id_app;
END;
