-- Stand-in for the ERP's Oracle package BRA_API_PKG, for PostgreSQL 14 or later: the real one lives in the ERP's
-- database, which can't be had here. Schema bra_api_pkg holds one procedure per Bra_api_pkg delegate, with the
-- same parameters, and plain tables that keep what they are given. Loaded by postgres.sh; loading it again starts
-- afresh.
SET client_min_messages = warning;
DROP SCHEMA IF EXISTS bra_api_pkg CASCADE;
CREATE SCHEMA bra_api_pkg;
SET search_path = bra_api_pkg;

CREATE TABLE pedtip (cod varchar(8) PRIMARY KEY, descrip varchar(20) NOT NULL);
INSERT INTO pedtip VALUES ('NOR', 'Pedido normal'), ('URG', 'Pedido urgente');

CREATE TABLE pedcab (
    empgrupo_cod varchar(4), emp_cod varchar(4), tip_vc varchar(1), ggpedtip_cod varchar(8), n_pedido numeric,
    ggclipr_cod numeric, f_ped date, ggestado_cod varchar(4), ggmenvio_cod varchar(4), portpag varchar(1),
    gatariftip_cod varchar(4), atte varchar(40), su_ref_ped varchar(100), ggestcampa_cod varchar(10),
    direnv varchar(6), dirfac varchar(6), ggvehiculo_cod varchar(10), finalizado boolean NOT NULL DEFAULT false,
    PRIMARY KEY (empgrupo_cod, emp_cod, tip_vc, ggpedtip_cod, n_pedido));

CREATE TABLE pedlin (
    empgrupo_cod varchar(4), emp_cod varchar(4), tip_vc varchar(1), ggpedtip_cod varchar(8), n_pedido numeric,
    n_lin numeric, gaart_cod varchar(20), descrip varchar(4000), gaalmnom_cod varchar(6),
    c_uni1 numeric(13, 4), c_uni2 numeric(13, 4), pr_precio numeric(13, 4),
    PRIMARY KEY (empgrupo_cod, emp_cod, tip_vc, ggpedtip_cod, n_pedido, n_lin));

CREATE SEQUENCE dircod;
CREATE TABLE direnv (
    empgrupo_cod varchar(4), emp_cod varchar(4), tip_vc varchar(1), ggpedtip_cod varchar(8), n_pedido numeric,
    dircod varchar(6) PRIMARY KEY, tipo varchar, nombre varchar(40), dir varchar(80), cod_postal varchar(10),
    poblac_cod varchar(8), poblac_nom varchar(40), provi_cod varchar(4), paises_cod varchar(2),
    telefono varchar(25), email varchar(100), telefax varchar(25));

CREATE TABLE dtorec (
    empgrupo_cod varchar(4), emp_cod varchar(4), tip_vc varchar(1), ggpedtip_cod varchar(8), n_pedido numeric,
    ggdtotip_cod varchar, i_dtorext numeric);

CREATE TABLE obser (
    empgrupo_cod varchar(4), emp_cod varchar(4), tip_vc varchar(1), ggpedtip_cod varchar(8), n_pedido numeric,
    obstip varchar(4), obser varchar(1000));

-- The error message for an order that doesn't exist or is already finalized; null for an open one.
CREATE FUNCTION pedido_cerrado(grupo varchar, empresa varchar, lado varchar, tipo varchar, numero numeric)
RETURNS varchar LANGUAGE plpgsql AS $$
DECLARE
    cerrado boolean;
BEGIN
    SELECT finalizado INTO cerrado FROM bra_api_pkg.pedcab
    WHERE (empgrupo_cod, emp_cod, tip_vc, ggpedtip_cod, n_pedido) = (grupo, empresa, lado, tipo, numero);
    IF NOT FOUND THEN
        RETURN 'El pedido ' || coalesce(numero::text, '') || ' no existe';
    END IF;
    RETURN CASE WHEN cerrado THEN 'El pedido ' || numero || ' ya está finalizado' END;
END $$;

CREATE PROCEDURE crea_pedcab(p_empgrupo_cod varchar, p_emp_cod varchar, p_tip_vc varchar, p_ggpedtip_cod varchar,
    p_n_pedido numeric, p_ggclipr_cod numeric, p_f_ped date, p_ggestado_cod varchar, p_ggmenvio_cod varchar,
    p_portpag varchar, p_gatariftip_cod varchar, p_atte varchar, p_su_ref_ped varchar, p_ggestcampa_cod varchar,
    p_direnv varchar, p_dirfac varchar, p_ggvehiculo_cod varchar, OUT p_ggpedtip_new varchar,
    OUT p_ggpedtip_d_new varchar, OUT p_n_pedido_new numeric, OUT p_mensaje_error varchar)
LANGUAGE plpgsql AS $$
BEGIN
    IF p_ggclipr_cod IS NULL THEN
        p_mensaje_error := 'Falta el cliente';
        RETURN;
    END IF;
    SELECT cod, descrip INTO p_ggpedtip_new, p_ggpedtip_d_new FROM bra_api_pkg.pedtip WHERE cod = p_ggpedtip_cod;
    IF NOT FOUND THEN
        p_mensaje_error := 'Tipo de pedido desconocido: ' || coalesce(p_ggpedtip_cod, '');
        RETURN;
    END IF;
    p_n_pedido_new := coalesce(p_n_pedido, (SELECT coalesce(max(n_pedido), 0) + 1 FROM bra_api_pkg.pedcab
        WHERE (empgrupo_cod, emp_cod, tip_vc, ggpedtip_cod) = (p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod)));
    INSERT INTO bra_api_pkg.pedcab VALUES (p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido_new,
        p_ggclipr_cod, p_f_ped, p_ggestado_cod, p_ggmenvio_cod, p_portpag, p_gatariftip_cod, p_atte, p_su_ref_ped,
        p_ggestcampa_cod, p_direnv, p_dirfac, p_ggvehiculo_cod);
END $$;

CREATE PROCEDURE crea_pedlin(p_empgrupo_cod varchar, p_emp_cod varchar, p_tip_vc varchar, p_ggpedtip_cod varchar,
    p_n_pedido numeric, p_gaart_cod varchar, p_descrip varchar, p_gaalmnom_cod varchar, p_c_uni1 numeric,
    p_c_uni2 numeric, p_pr_precio numeric, OUT p_n_lin numeric, OUT p_mensaje_error varchar)
LANGUAGE plpgsql AS $$
BEGIN
    p_mensaje_error := bra_api_pkg.pedido_cerrado(p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido);
    IF p_mensaje_error IS NULL THEN
        SELECT coalesce(max(n_lin), 0) + 1 INTO p_n_lin FROM bra_api_pkg.pedlin
        WHERE (empgrupo_cod, emp_cod, tip_vc, ggpedtip_cod, n_pedido)
            = (p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido);
        INSERT INTO bra_api_pkg.pedlin VALUES (p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido,
            p_n_lin, p_gaart_cod, p_descrip, p_gaalmnom_cod, p_c_uni1, p_c_uni2, p_pr_precio);
    END IF;
END $$;

CREATE PROCEDURE crea_direnv(p_empgrupo_cod varchar, p_emp_cod varchar, p_tip_vc varchar, p_ggpedtip_cod varchar,
    p_n_pedido numeric, p_tipo varchar, p_nombre varchar, p_dir varchar, p_cod_postal varchar, p_poblac_cod varchar,
    p_poblac_nom varchar, p_provi_cod varchar, p_paises_cod varchar, p_telefono varchar, p_email varchar,
    p_telefax varchar, OUT p_dircod_new varchar, OUT p_nombre_new varchar, OUT p_dir_new varchar,
    OUT p_mensaje_error varchar)
LANGUAGE plpgsql AS $$
BEGIN
    p_mensaje_error := bra_api_pkg.pedido_cerrado(p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido);
    IF p_mensaje_error IS NULL THEN
        INSERT INTO bra_api_pkg.direnv VALUES (p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido,
            lpad(nextval('bra_api_pkg.dircod')::text, 6, '0'), p_tipo, p_nombre, p_dir, p_cod_postal, p_poblac_cod,
            p_poblac_nom, p_provi_cod, p_paises_cod, p_telefono, p_email, p_telefax)
        RETURNING dircod, nombre, dir INTO p_dircod_new, p_nombre_new, p_dir_new;
    END IF;
END $$;

CREATE PROCEDURE crea_dtorec_cab(p_empgrupo_cod varchar, p_emp_cod varchar, p_tip_vc varchar,
    p_ggpedtip_cod varchar, p_n_pedido numeric, p_ggdtotip_cod varchar, p_i_dtorext numeric,
    OUT p_mensaje_error varchar)
LANGUAGE plpgsql AS $$
BEGIN
    p_mensaje_error := bra_api_pkg.pedido_cerrado(p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido);
    IF p_mensaje_error IS NULL THEN
        INSERT INTO bra_api_pkg.dtorec VALUES (p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido,
            p_ggdtotip_cod, p_i_dtorext);
    END IF;
END $$;

CREATE PROCEDURE crea_obser_cab(p_empgrupo_cod varchar, p_emp_cod varchar, p_tip_vc varchar, p_ggpedtip_cod varchar,
    p_n_pedido numeric, p_obstip varchar, p_obser varchar, OUT p_mensaje_error varchar)
LANGUAGE plpgsql AS $$
BEGIN
    p_mensaje_error := bra_api_pkg.pedido_cerrado(p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido);
    IF p_mensaje_error IS NULL THEN
        INSERT INTO bra_api_pkg.obser VALUES (p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido,
            p_obstip, p_obser);
    END IF;
END $$;

CREATE PROCEDURE finaliza_pedido(p_empgrupo_cod varchar, p_emp_cod varchar, p_tip_vc varchar,
    p_ggpedtip_cod varchar, p_n_pedido numeric, OUT p_mensaje_error varchar)
LANGUAGE plpgsql AS $$
BEGIN
    p_mensaje_error := bra_api_pkg.pedido_cerrado(p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido);
    IF p_mensaje_error IS NULL THEN
        UPDATE bra_api_pkg.pedcab SET finalizado = true
        WHERE (empgrupo_cod, emp_cod, tip_vc, ggpedtip_cod, n_pedido)
            = (p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido);
    END IF;
END $$;
